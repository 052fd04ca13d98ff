namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnRecordingTargetInfoEv = com.calranex.jtapi.extensions.CalranexTermConnRecordingTargetInfoEv;
	using CalranexRecorderInfo = com.calranex.jtapi.extensions.CalranexRecorderInfo;
	using TerminalConnection = javax.telephony.TerminalConnection;

	/// <summary>
	/// Carries recorder details for the connection, handed out through the CalranexRecorderInfo
	/// interface.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnRecordingTargetInfoEv" })]
	public sealed class CalranexTermConnRecordingTargetInfoEvImpl : TermConnEvImpl, CalranexTermConnRecordingTargetInfoEv
	{
		internal CalranexRecorderInfoImpl recorderInfo;

		// No null check, so a null info comes back unchanged from getCalranexRecorderInfo.
		internal CalranexTermConnRecordingTargetInfoEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause, CalranexRecorderInfoImpl info) : base("CalranexTermConnRecordingTargetInfoEv", terminalConnection, cause, metaCode, extendedCause)
		{
			recorderInfo = info;
		}

		public CalranexRecorderInfo getCalranexRecorderInfo()
		{
			return recorderInfo;
		}

		public sealed override int getID()
		{
			return 1073762312;
		}
	}
}
