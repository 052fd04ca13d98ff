/*
 * Signals that a provider is out of service and reports ID 113. With JTAPI debug trace on, the
 * name gets the provider ID in parentheses as a prefix.
 */
namespace com.calranex.jtapi {
	public sealed class ProvOutOfServiceEvImpl : ProvEvImpl, javax.telephony.events.ProvOutOfServiceEv {
		static ProvOutOfServiceEvImpl() {
		    ProvEvImpl.cvt();
		}
		
		public static void cvw() {
		}
		
		internal ProvOutOfServiceEvImpl(ProviderImpl providerimpl) : base(!providerimpl.jtapiDebugTraceEnabled() ? "ProvOutOfServiceEv" : new java.lang.StringBuffer().append("(").append(providerimpl.getProviderID()).append(") ").append("ProvOutOfServiceEv").toString(), providerimpl) {
		}
		
		public override int getID() {
		    return 113;
		}
	}
}
