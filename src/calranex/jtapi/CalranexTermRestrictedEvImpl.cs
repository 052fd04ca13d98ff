/*
 * Provider-level event that names a terminal. Unlike the terminal events in these files, it is
 * built on ProvEvImpl from the provider and a caller-supplied cause, and it keeps the terminal
 * only for getTerminal.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTermRestrictedEvImpl : ProvEvImpl, CalranexTermRestrictedEv, CalranexProvEv, CalranexEv, Ev, ProvEv {
		
		internal Terminal terminal;
		
		
		internal CalranexTermRestrictedEvImpl(ProviderImpl provider, Terminal terminal, int cause)
			: base("CalranexTermRestrictedEv", provider, cause) {
			this.terminal = terminal;
		}
		
		public sealed override int getID() {
			return 1073741841;
		}
		
		public Terminal getTerminal() {
			return terminal;
		}
	}
}
