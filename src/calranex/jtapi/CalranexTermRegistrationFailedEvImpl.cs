/*
 * Terminal event that carries the error code given at construction, which getErrorCode returns.
 * The base event gets cause 100 and the fixed name "CalranexTermRegistrationFailedEv".
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public class CalranexTermRegistrationFailedEvImpl : TermEvImpl, CalranexTermRegistrationFailedEv, CalranexTermEv, CalranexEv, Ev, TermEv {
		
		/// <summary>
		/// The field is internal and not readonly, so code in the same assembly can change it after
		/// construction.
		/// </summary>
		internal int errorCode;
		
		
		internal CalranexTermRegistrationFailedEvImpl(TerminalImpl terminal, int errorCode)
			: base("CalranexTermRegistrationFailedEv", terminal, 100) {
			this.errorCode = errorCode;
		}
		
		public sealed override int getID() {
			return 1073745937;
		}
		
		public int getErrorCode() {
			return errorCode;
		}
	}
}
