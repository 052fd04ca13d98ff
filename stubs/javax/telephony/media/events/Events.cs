// Stand-in for the JTAPI standard interfaces of package javax.telephony.media.events. The code
// only tests events against these two (`is`), so they have no members.
namespace javax.telephony.media.events
{
	using javax.telephony.events;

	public interface MediaEv : Ev { }

	public interface MediaTermConnEv : TermConnEv, MediaEv { }
}
