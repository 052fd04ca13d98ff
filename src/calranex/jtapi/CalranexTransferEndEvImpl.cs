/*
 * Transfer event that passes all transfer details to CalranexTransferEvImpl's constructor that
 * takes a final call, under the name "CalranexTransferEndEv". It adds only a success flag, which
 * isSuccess returns.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTransferEndEvImpl : CalranexTransferEvImpl, CalranexTransferEndEv, CalranexCallEv, CalranexEv, Ev, CallEv {
		
		internal bool success;
		
		
		internal CalranexTransferEndEvImpl(Call finalCall, int cause, int metaCode, Call transferredCall, TerminalConnection[] transferControllers, Address transferControllerAddress, TerminalConnection transferController, bool success)
			: base("CalranexTransferEndEv", finalCall, cause, metaCode, transferredCall, transferControllers, transferControllerAddress, transferController) {
			// success passes through an int and back, so the stored value equals the argument.
			int num = success ? 1 : 0;
			this.success = num != 0;
		}
		
		public sealed override int getID() {
			return 1073754117;
		}
		
		public bool isSuccess() {
			return success;
		}
	}
}
