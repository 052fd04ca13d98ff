/*
 * Packages the monitor-target details and a transaction number reported for a terminal connection
 * into a read-only event. It mirrors the initiator-info event, differing in the info type it
 * carries and in its ID, which is one higher.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnMonitorTargetInfoEv = com.calranex.jtapi.extensions.CalranexTermConnMonitorTargetInfoEv;
	using CalranexMonitorTargetInfo = com.calranex.jtapi.extensions.CalranexMonitorTargetInfo;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnMonitorTargetInfoEv" })]
	public sealed class CalranexTermConnMonitorTargetInfoEvImpl : TermConnEvImpl, CalranexTermConnMonitorTargetInfoEv
	{
		internal CalranexMonitorTargetInfoImpl targetInfo;

		internal int transactionid;

		// The target info is stored with no null check, so a null passed here is what
		// getCalranexMonitorTargetInfo returns.
		internal CalranexTermConnMonitorTargetInfoEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause, CalranexMonitorTargetInfoImpl info, int transactionId) : base("CalranexTermConnMonitorTargetInfoEv", terminalConnection, cause, metaCode, extendedCause)
		{
			targetInfo = info;
			transactionid = transactionId;
		}

		public CalranexMonitorTargetInfo getCalranexMonitorTargetInfo()
		{
			return targetInfo;
		}

		public sealed override int getID()
		{
			return 1073762314;
		}

		public int getTransactionID()
		{
			return transactionid;
		}
	}
}
