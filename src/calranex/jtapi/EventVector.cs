/*
 * List of events whose setMetaCode reassigns the meta code of every element in one call. Each
 * element must be an EvImpl, because setMetaCode casts every element to that type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class EventVector : com.calranex.cti.util.ArrayList
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EventVector()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setMetaCode(int i)
		{
			com.calranex.cti.util.Iterator iterator = elements();
			while (iterator.hasMoreElements())
			{
				((EvImpl)(object)iterator.nextElement()).setMetaCode(i);
			}
		}
	}
}
