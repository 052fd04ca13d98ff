/*
 * Terminal event that carries a locale, a supported encoding, a DND status and a DND option. All
 * four values are fixed at construction and come back unchanged through the getters. The base
 * event gets the fixed name "CalranexTermInServiceEv" and cause 100.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTermInServiceEvImpl : TermEvImpl, CalranexTermInServiceEv, CalranexTermEv, CalranexEv, Ev, TermEv {
		
		private readonly int supportedEncoding;
		
		private readonly int locale;
		
		private readonly bool dndStatus;
		
		private readonly int dndOption;
		
		
		internal CalranexTermInServiceEvImpl(TerminalImpl terminal, int locale, int supportedEncoding, bool dndStatus, int dndOption)
			: base("CalranexTermInServiceEv", terminal, 100) {
			// dndStatus passes through an int and back, so the stored value equals the argument.
			int num = dndStatus ? 1 : 0;
			this.locale = locale;
			this.supportedEncoding = supportedEncoding;
			this.dndStatus = num != 0;
			this.dndOption = dndOption;
		}
		
		public int getSupportedEncoding() {
			return supportedEncoding;
		}
		
		public int getLocale() {
			return locale;
		}
		
		public bool getDNDStatus() {
			return dndStatus;
		}
		
		public int getDNDOption() {
			return dndOption;
		}
		
		public sealed override int getID() {
			// A constant for this event kind, different from each ID returned by the other events
			// in these files.
			return 1073745923;
		}
	}
}
