/*
 * Signals that a provider has shut down and reports ID 114. Its name is always the plain event
 * name.
 */
namespace com.calranex.jtapi {
	public sealed class ProvShutdownEvImpl : ProvEvImpl, javax.telephony.events.ProvShutdownEv {
		static ProvShutdownEvImpl() {
		    ProvEvImpl.cvt();
		}
		
		public static void cvx() {
		}
		
		internal ProvShutdownEvImpl(ProviderImpl providerimpl) : base("ProvShutdownEv", providerimpl) {
		}
		
		public override int getID() {
		    return 114;
		}
	}
}
