/*
 * Immutable identifier for a call that pairs a manager ID with a call ID. It offers value equality
 * and a readable string form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public sealed class CCNGlobalCallID : java.lang.Object
	{
		public int callManagerID { get; private set; }

		public int callID { get; private set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNGlobalCallID(int i1, int i2)
		{
			callManagerID = i1;
			callID = i2;
		}

		public override sealed bool equals(object obj)
		{
			if (obj != null && obj is CCNGlobalCallID)
			{
				CCNGlobalCallID other = (CCNGlobalCallID)obj;
				return callID == other.callID && callManagerID == other.callManagerID;
			}
			return false;
		}

		/// <summary>
		/// Hashes by call ID only. This stays consistent with equals, because equal IDs share the
		/// call ID.
		/// </summary>
		public override sealed int hashCode()
		{
			return callID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed string toString()
		{
			// Writes the call ID, then a slash, then the manager ID. For example, call 42 on
			// manager 3 prints "42/3".
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer = stringBuffer.append(java.lang.Integer.toString(callID)).append("/");
			stringBuffer = stringBuffer.append(java.lang.Integer.toString(callManagerID));
			return stringBuffer.toString();
		}
	}
}
