/*
 * Terminal event with no payload beyond the terminal itself. The base event gets the fixed name
 * "CalranexTermSnapshotCompletedEv" and cause 100, and getID returns this kind's constant.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTermSnapshotCompletedEvImpl : TermEvImpl, CalranexTermSnapshotCompletedEv, CalranexTermEv, CalranexEv, Ev, TermEv {
		
		internal CalranexTermSnapshotCompletedEvImpl(TerminalImpl terminal)
			: base("CalranexTermSnapshotCompletedEv", terminal, 100) {
		}
		
		public sealed override int getID() {
			return 1073745939;
		}
	}
}
