/*
 * Declares an event that extends the JTAPI call-active event and also hands out the held terminal
 * connection.
 */
namespace com.calranex.jtapi.extensions
{
	using Implements = IKVM.Attributes.ImplementsAttribute;

	using TerminalConnection = javax.telephony.TerminalConnection;
	using Ev = javax.telephony.events.Ev;
	using CallEv = javax.telephony.events.CallEv;
	using CallActiveEv = javax.telephony.events.CallActiveEv;

	[Implements(new string[] {"com.calranex.jtapi.extensions.CalranexCallEv", "javax.telephony.events.CallActiveEv"})]
	public interface CalranexConsultCallActiveEv : CalranexCallEv, CalranexEv, Ev, CallEv, CallActiveEv
	{
		// Event identifier, kept distinct from CalranexConnectionUniqueIDChangedEv.ID and
		// CalranexHuntConnCreatedEv.ID.
		public const int ID = 1073754116;

		TerminalConnection getHeldTerminalConnection();
	}

}
