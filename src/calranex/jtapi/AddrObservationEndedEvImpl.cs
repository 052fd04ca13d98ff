/*
 * Concrete address event with the fixed name "AddrObservationEndedEv" and ID 100; only the cause
 * differs from one instance to another.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.telephony.events.AddrObservationEndedEv" })]
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public sealed class AddrObservationEndedEvImpl : AddrEvImpl, global::javax.telephony.events.AddrObservationEndedEv, global::javax.telephony.events.AddrEv, global::javax.telephony.events.Ev
	{
		static AddrObservationEndedEvImpl()
		{
			// Calling this empty method makes the runtime run AddrEvImpl's static constructor
			// first, if it has not run yet.
			AddrEvImpl.ckb();
		}

		public static void ckc()
		{
		}

		internal AddrObservationEndedEvImpl(IntraProviderAddress address, int cause)
			: base("AddrObservationEndedEv", address, cause)
		{
		}

		public override int getID()
		{
			return 100;
		}
	}
}
