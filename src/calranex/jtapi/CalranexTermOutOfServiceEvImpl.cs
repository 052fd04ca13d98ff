/*
 * Terminal event whose only payload is the cause passed in. That cause goes to the base event with
 * the fixed name "CalranexTermOutOfServiceEv", and getID returns this kind's constant.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTermOutOfServiceEvImpl : TermEvImpl, CalranexTermOutOfServiceEv, CalranexTermEv, CalranexEv, Ev, TermEv, CalranexOutOfServiceEv {
		
		internal CalranexTermOutOfServiceEvImpl(TerminalImpl terminal, int cause)
			: base("CalranexTermOutOfServiceEv", terminal, cause) {
		}
		
		public sealed override int getID() {
			return 1073745924;
		}
	}
}
