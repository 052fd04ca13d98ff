/*
 * Reports an update to monitoring on a terminal connection, carrying a monitor type and a tone
 * direction as raw ints next to the standard cause fields passed to TermConnEvImpl.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnMonitorUpdatedEv = com.calranex.jtapi.extensions.CalranexTermConnMonitorUpdatedEv;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnMonitorUpdatedEv" })]
	public sealed class CalranexTermConnMonitorUpdatedEvImpl : TermConnEvImpl, CalranexTermConnMonitorUpdatedEv
	{
		internal int monitorType;

		internal int toneDirection;

		// Here extendedCause comes before type, unlike the start and end monitoring events, where
		// type sits between metaCode and extendedCause.
		internal CalranexTermConnMonitorUpdatedEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause, int type, int direction) : base("CalranexTermConnMonitorUpdatedEv", terminalConnection, cause, metaCode, extendedCause)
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
			return 1073762315;
		}
	}
}
