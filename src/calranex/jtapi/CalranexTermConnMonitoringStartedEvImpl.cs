/*
 * Reports that monitoring started on a terminal connection, with the same monitor type and tone
 * direction fields as the end event.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnMonitoringStartEv = com.calranex.jtapi.extensions.CalranexTermConnMonitoringStartEv;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnMonitoringStartEv" })]
	public sealed class CalranexTermConnMonitoringStartedEvImpl : TermConnEvImpl, CalranexTermConnMonitoringStartEv
	{
		internal int monitorType;

		internal int toneDirection;

		// Type comes before extendedCause here too, and the name given to the base is the
		// interface name ending in StartEv, not StartedEv.
		internal CalranexTermConnMonitoringStartedEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int type, int extendedCause, int direction) : base("CalranexTermConnMonitoringStartEv", terminalConnection, cause, metaCode, extendedCause)
		{
			monitorType = type;
			toneDirection = direction;
		}

		public int getMonitorType()
		{
			return monitorType;
		}

		public int getToneDirection()
		{
			return toneDirection;
		}

		public sealed override int getID()
		{
			return 1073762310;
		}
	}
}
