/*
 * Reports that monitoring ended on a terminal connection, carrying the monitor type and tone
 * direction as raw ints alongside the cause fields kept by TermConnEvImpl.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnMonitoringEndEv = com.calranex.jtapi.extensions.CalranexTermConnMonitoringEndEv;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnMonitoringEndEv" })]
	public sealed class CalranexTermConnMonitoringEndEvImpl : TermConnEvImpl, CalranexTermConnMonitoringEndEv
	{
		internal int monitorType;

		internal int toneDirection;

		// Argument order is cause, metaCode, type, extendedCause, direction; swapping type and
		// extendedCause still compiles since both are ints.
		internal CalranexTermConnMonitoringEndEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int type, int extendedCause, int direction) : base("CalranexTermConnMonitoringEndEv", terminalConnection, cause, metaCode, extendedCause)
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
			return 1073762311;
		}
	}
}
