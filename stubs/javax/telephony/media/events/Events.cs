// Stand-in for the JTAPI standard interfaces of package javax.telephony.media.events. The code
// tests events against these (`is`); a DTMF event also gives its digit.
namespace javax.telephony.media.events
{
	using javax.telephony.events;

	public interface MediaEv : Ev { }

	public interface MediaTermConnEv : TermConnEv, MediaEv { }

	public interface MediaTermConnDtmfEv : MediaTermConnEv
	{
		char getDtmfDigit();
	}
}
