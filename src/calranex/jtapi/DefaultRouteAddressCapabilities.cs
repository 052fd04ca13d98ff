/*
 * Answers capability queries for a route address with constant results. The address can be
 * observed and can route calls. Forwarding, do-not-disturb and message-waiting can be neither read
 * nor changed. No state is kept, so every instance gives the same answers.
 */
using javax.telephony.callcenter.capabilities;
namespace com.calranex.jtapi {
	internal sealed class DefaultRouteAddressCapabilities : java.lang.Object, javax.telephony.capabilities.AddressCapabilities, javax.telephony.callcontrol.capabilities.CallControlAddressCapabilities, javax.telephony.callcenter.capabilities.RouteAddressCapabilities {
		internal DefaultRouteAddressCapabilities() {
		}
		
		public bool isObservable() {
		    return true;
		}
		
		public bool canSetForwarding() {
		    return false;
		}
		
		public bool canGetForwarding() {
		    return false;
		}
		
		public bool canCancelForwarding() {
		    return false;
		}
		
		public bool canGetDoNotDisturb() {
		    return false;
		}
		
		public bool canSetDoNotDisturb() {
		    return false;
		}
		
		public bool canGetMessageWaiting() {
		    return false;
		}
		
		public bool canSetMessageWaiting() {
		    return false;
		}
		
		public bool canRouteCalls() {
		    return true;
		}
	}
}
