/*
 * Value object wrapping an integer call-state ID. Two Events are equal when their IDs match, and
 * the ID itself is the hash code, so the two stay consistent. toString looks up a readable label
 * through EventList.getName.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class Event : Object
	{
		internal int id;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Event()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Event(int value)
		{
			this.id = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (obj == this || (obj is Event && ((Event)obj).id == this.id))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		public sealed override int hashCode()
		{
			return this.id;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("Event '");
			stringBuffer.append(EventList.getName(this.id));
			stringBuffer.append("'");
			return stringBuffer.toString();
		}
	}
}
