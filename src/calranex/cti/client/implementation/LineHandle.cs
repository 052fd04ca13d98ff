/*
 * Identifies a line by session and line id. Two handles are equal when both numbers match, and the
 * hash uses only the line id, so handles that differ only in session share a bucket.
 */
namespace com.calranex.cti.client.implementation
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	
	[SourceFile("CTQF")]
	public sealed class LineHandle:java.lang.Object
	{
		internal int session;
		internal int lineId;
		
		public sealed override bool equals(System.Object obj)
		{
			if (obj != null && obj is LineHandle)
			{
				LineHandle l = (LineHandle) obj;
				return (lineId == l.lineId && session == l.session);
			}
			return false;
		}
		
		internal LineHandle(int session, int lineId)
		{
			this.session = session;
			this.lineId = lineId;
		}
		
		internal LineHandle():this(0, 0)
		{
			
		}
		
		public sealed override System.String toString()
		{
			return "(" + session + "," + lineId + ")";
		}
		
		public sealed override int hashCode()
		{
			return lineId;
		}
	}
}
