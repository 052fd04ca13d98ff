/*
 * Packages the monitor-initiator details and a transaction number reported for a terminal
 * connection into a read-only event. The constructor hands the event name, connection, cause, meta
 * code and extended cause to TermConnEvImpl and keeps the initiator info and transaction ID for
 * its own getters.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnMonitorInitiatorInfoEv = com.calranex.jtapi.extensions.CalranexTermConnMonitorInitiatorInfoEv;
	using CalranexMonitorInitiatorInfo = com.calranex.jtapi.extensions.CalranexMonitorInitiatorInfo;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnMonitorInitiatorInfoEv" })]
	public sealed class CalranexTermConnMonitorInitiatorInfoEvImpl : TermConnEvImpl, CalranexTermConnMonitorInitiatorInfoEv
	{
		internal CalranexMonitorInitiatorInfoImpl initiatorInfo;

		internal int transactionid;

		// Both values are stored as given, with no null check on info.
		internal CalranexTermConnMonitorInitiatorInfoEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause, CalranexMonitorInitiatorInfoImpl info, int transactionId) : base("CalranexTermConnMonitorInitiatorInfoEv", terminalConnection, cause, metaCode, extendedCause)
		{
			initiatorInfo = info;
			transactionid = transactionId;
		}

		public CalranexMonitorInitiatorInfo getCalranexMonitorInitiatorInfo()
		{
			return initiatorInfo;
		}

		public sealed override int getID()
		{
			return 1073762313;
		}

		public int getTransactionID()
		{
			return transactionid;
		}
	}
}
