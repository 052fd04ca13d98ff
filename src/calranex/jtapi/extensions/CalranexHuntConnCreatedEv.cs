namespace com.calranex.jtapi.extensions
{
	using Implements = IKVM.Attributes.ImplementsAttribute;

	using ConnCreatedEv = javax.telephony.events.ConnCreatedEv;

	[Implements(new string[]{"javax.telephony.events.ConnCreatedEv"})]
	public interface CalranexHuntConnCreatedEv : ConnCreatedEv
	{

		// 1073766402 is 0x40006002, one above CalranexConnectionUniqueIDChangedEv.ID; keep event
		// IDs distinct when adding more.
		public const int ID = 1073766402;

		CalranexHuntConnection getCalranexHuntConnection();
	}

}
