namespace com.calranex.jtapi.extensions
{
	using Implements = IKVM.Attributes.ImplementsAttribute;

	using ConnEv = javax.telephony.events.ConnEv;
	using Terminal = javax.telephony.Terminal;

	[Implements(new string[]{"javax.telephony.events.ConnEv"})]
	public interface CalranexConnectionUniqueIDChangedEv : ConnEv
	{

		// Event ID; 1073766401 is 0x40006001, and CalranexHuntConnCreatedEv uses the next value,
		// so IDs must stay distinct.
		public const int ID = 1073766401;

		string getOldUniqueID();

		string getUniqueID();

		Terminal getTerminal();
	}

}
