/*
 * Signals that recording started on a terminal connection; apart from its ID it holds nothing
 * beyond what TermConnEvImpl stores.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnRecordingStartEv = com.calranex.jtapi.extensions.CalranexTermConnRecordingStartEv;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnRecordingStartEv" })]
	public sealed class CalranexTermConnRecordingStartedEvImpl : TermConnEvImpl, CalranexTermConnRecordingStartEv
	{
		// The class name says Started while the interface and the name passed to the base say
		// Start.
		internal CalranexTermConnRecordingStartedEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause) : base("CalranexTermConnRecordingStartEv", terminalConnection, cause, metaCode, extendedCause)
		{
		}

		public sealed override int getID()
		{
			return 1073762308;
		}
	}
}
