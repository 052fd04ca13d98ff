/*
 * Signals that observation of a provider has ended and reports ID 112. Its name never carries the
 * provider ID.
 */
namespace com.calranex.jtapi {
	public sealed class ProvObservationEndedEvImpl : ProvEvImpl, javax.telephony.events.ProvObservationEndedEv {
		static ProvObservationEndedEvImpl() {
		    ProvEvImpl.cvt();
		}
		
		public static void cvv() {
		}
		
		internal ProvObservationEndedEvImpl(ProviderImpl providerimpl) : base("ProvObservationEndedEv", providerimpl) {
		}
		
		public override int getID() {
		    return 112;
		}
	}
}
