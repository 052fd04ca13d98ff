/*
 * Call event that adds a tone value and a whichCodeRequired value to the usual call event fields.
 * The name, cause, meta code and event kind all come from the caller and go straight to
 * CallEvImpl.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexToneChangedEvImpl : CallEvImpl, CalranexToneChangedEv, CalranexCallEv, CalranexEv, Ev, CallEv {
		
		/// <summary>
		/// Both extra values are stored as given, with no range check.
		/// </summary>
		private readonly int tone;
		
		private readonly int whichCodeRequired;
		
		
		internal CalranexToneChangedEvImpl(string name, Call call, int cause, int metaCode, int tone, int whichCodeRequired, int eventKind)
			: base(name, call, cause, metaCode, eventKind) {
			this.tone = tone;
			this.whichCodeRequired = whichCodeRequired;
		}
		
		public int getTone() {
			return tone;
		}
		
		public int getWhichCodeRequired() {
			return whichCodeRequired;
		}
		
		public sealed override int getID() {
			return 1073754119;
		}
	}
}
