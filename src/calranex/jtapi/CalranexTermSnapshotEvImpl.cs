/*
 * Terminal event that carries an array of media call security indicators, built with cause 100 and
 * the name "CalranexTermSnapshotEv".
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTermSnapshotEvImpl : TermEvImpl, CalranexTermSnapshotEv, CalranexTermEv, CalranexEv, Ev, TermEv {
		
		internal MediaCallSecurityIndicatorImpl[] securityIndicators;
		
		
		internal CalranexTermSnapshotEvImpl(TerminalImpl terminal, MediaCallSecurityIndicatorImpl[] securityIndicators)
			: base("CalranexTermSnapshotEv", terminal, 100) {
			this.securityIndicators = securityIndicators;
		}
		
		public CalranexMediaCallSecurityIndicator[] getCalranexMediaCallSecurityIndicator() {
			// Returns the stored array itself, not a copy, and a null passed to the constructor
			// comes back as null. Because arrays are covariant, storing an element into it that is
			// not a MediaCallSecurityIndicatorImpl throws ArrayTypeMismatchException.
			return securityIndicators;
		}
		
		public sealed override int getID() {
			return 1073745938;
		}
	}
}
