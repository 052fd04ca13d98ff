/*
 * Signals that a provider is in service and reports ID 111. When the provider's JTAPI debug trace
 * is on, the name gets the provider ID in parentheses as a prefix.
 */
namespace com.calranex.jtapi {
	public sealed class ProvInServiceEvImpl : ProvEvImpl, javax.telephony.events.ProvInServiceEv {
		static ProvInServiceEvImpl() {
		    ProvEvImpl.cvt();
		}
		
		public static void cvu() {
		}
		
		internal ProvInServiceEvImpl(ProviderImpl providerimpl) : base(!providerimpl.jtapiDebugTraceEnabled() ? "ProvInServiceEv" : new java.lang.StringBuffer().append("(").append(providerimpl.getProviderID()).append(") ").append("ProvInServiceEv").toString(), providerimpl) {
		}
		
		public override int getID() {
		    return 111;
		}
	}
}
