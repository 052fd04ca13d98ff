using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTermRemovedEvImpl : ProvEvImpl, CalranexTermRemovedEv, CalranexProvEv, CalranexEv, Ev, ProvEv {
		
		internal Terminal terminal;
		
		
		/// <summary>
		/// The event name is built from the terminal's name, so terminal must be non-null. For
		/// example, a terminal named "T1" gives "CalranexTermRemovedEv T1".
		/// </summary>
		internal CalranexTermRemovedEvImpl(ProviderImpl provider, Terminal terminal, int metaCode)
			: base(new java.lang.StringBuffer().append("CalranexTermRemovedEv ").append(terminal.getName()).toString(), provider, 100, metaCode) {
			this.terminal = terminal;
		}
		
		public sealed override int getID() {
			return 1073745925;
		}
		
		public Terminal getTerminal() {
			return terminal;
		}
	}
}
