/*
 * Transfer event named "CalranexTransferStartEv" that adds the controlling terminal's name to the
 * transfer details. Its two constructors mirror the two in CalranexTransferEvImpl. The one with
 * finalCall makes that call the event's call. The one without it uses transferredCall instead and
 * leaves getFinalCall null.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi {
	public sealed class CalranexTransferStartEvImpl : CalranexTransferEvImpl, CalranexTransferStartEv, CalranexCallEv, CalranexEv, Ev, CallEv {
		
		/// <summary>
		/// Stored as given and may be null; nothing checks it against transferController.
		/// </summary>
		internal string controllerTerminalName;
		
		
		internal CalranexTransferStartEvImpl(Call finalCall, int cause, int metaCode, Call transferredCall, TerminalConnection[] transferControllers, Address transferControllerAddress, TerminalConnection transferController, string controllerTerminalName)
			: base("CalranexTransferStartEv", finalCall, cause, metaCode, transferredCall, transferControllers, transferControllerAddress, transferController) {
			this.controllerTerminalName = controllerTerminalName;
		}
		
		/// <summary>
		/// This form has no final call; controllerTerminalName is still stored the same way.
		/// </summary>
		internal CalranexTransferStartEvImpl(int cause, int metaCode, Call transferredCall, TerminalConnection[] transferControllers, Address transferControllerAddress, TerminalConnection transferController, string controllerTerminalName)
			: base("CalranexTransferStartEv", cause, metaCode, transferredCall, transferControllers, transferControllerAddress, transferController) {
			this.controllerTerminalName = controllerTerminalName;
		}
		
		public sealed override int getID() {
			return 1073754118;
		}
		
		public string getControllerTerminalName() {
			return controllerTerminalName;
		}
	}
}
