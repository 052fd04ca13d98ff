// Stand-in for the JTAPI standard interfaces of package javax.telephony.media: the media terminal
// connection and the media call observer, with the members TerminalConnectionImpl provides.
namespace javax.telephony.media
{
	public interface MediaTerminalConnection : TerminalConnection
	{
		int getMediaAvailability();
		int getMediaState();
		void useDefaultSpeaker();
		void useDefaultMicrophone();
		void useRecordURL(java.net.URL url);
		void usePlayURL(java.net.URL url);
		void startPlaying();
		void stopPlaying();
		void startRecording();
		void stopRecording();
		void setDtmfDetection(bool enable);
		void generateDtmf(string digits);
	}

	public interface MediaCallObserver : CallObserver { }
}
