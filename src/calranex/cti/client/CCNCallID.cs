/*
 * Immutable pair of a manager ID and a call leg ID that identifies a call leg, with value equality
 * over both.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public sealed class CCNCallID : java.lang.Object
	{
		public int callManagerID { get; private set; }

		public int callLegID { get; private set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNCallID(int i1, int i2)
		{
			callManagerID = i1;
			callLegID = i2;
		}

		public override sealed bool equals(object obj)
		{
			if (obj != null && obj is CCNCallID)
			{
				CCNCallID other = (CCNCallID)obj;
				return callLegID == other.callLegID && callManagerID == other.callManagerID;
			}
			return false;
		}

		/// <summary>
		/// Hashes on the leg ID alone. IDs that are equal under equals share a leg ID, so the hash
		/// stays consistent.
		/// </summary>
		public override sealed int hashCode()
		{
			return callLegID;
		}
	}
}
