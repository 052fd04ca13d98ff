/*
 * Signals that recording ended on a terminal connection, carrying only the cause, meta code and
 * extended cause passed to TermConnEvImpl.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnRecordingEndEv = com.calranex.jtapi.extensions.CalranexTermConnRecordingEndEv;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnRecordingEndEv" })]
	public sealed class CalranexTermConnRecordingEndEvImpl : TermConnEvImpl, CalranexTermConnRecordingEndEv
	{
		internal CalranexTermConnRecordingEndEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause) : base("CalranexTermConnRecordingEndEv", terminalConnection, cause, metaCode, extendedCause)
		{
		}

		// Returns a constant one above the recording-start event's ID.
		public sealed override int getID()
		{
			return 1073762309;
		}
	}
}
