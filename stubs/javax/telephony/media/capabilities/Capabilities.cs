// Stand-in for the JTAPI standard interfaces of package javax.telephony.media.capabilities, with
// the members TermConnCapabilitiesImpl provides.
namespace javax.telephony.media.capabilities
{
	using javax.telephony.capabilities;

	public interface MediaTerminalConnectionCapabilities : TerminalConnectionCapabilities
	{
		bool canUseDefaultSpeaker();
		bool canUseDefaultMicrophone();
		bool canUseRecordURL();
		bool canUsePlayURL();
		bool canStartPlaying();
		bool canStopPlaying();
		bool canStartRecording();
		bool canStopRecording();
		bool canDetectDtmf();
		bool canGenerateDtmf();
	}
}
