/*
 * Shared base for the transfer events in these files. It stores the transferred call, the final
 * call, the controlling terminal connection and connections, and the controller address, and
 * exposes each through a getter. Both constructors pass event kind 2 to CallEvImpl. The first uses
 * finalCall as the event's call. The second takes no final call, so it uses transferredCall as the
 * event's call and getFinalCall returns null.
 */
using javax.telephony;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;

namespace com.calranex.jtapi {
	public abstract class CalranexTransferEvImpl : CallEvImpl {
		
		internal Call transferredCall;
		
		
		internal Call finalCall;
		
		
		/// <summary>
		/// Holds the array as passed, not a copy, and is kept apart from the single
		/// transferController; the constructors never check that one appears in the other.
		/// </summary>
		internal TerminalConnection[] transferControllers;
		
		
		internal TerminalConnection transferController;
		
		
		internal Address transferControllerAddress;
		
		
		internal CalranexTransferEvImpl(string name, Call finalCall, int cause, int metaCode, Call transferredCall, TerminalConnection[] transferControllers, Address transferControllerAddress, TerminalConnection transferController)
			: base(name, finalCall, cause, metaCode, 2) {
			this.transferredCall = transferredCall;
			this.finalCall = finalCall;
			this.transferControllers = transferControllers;
			this.transferControllerAddress = transferControllerAddress;
			this.transferController = transferController;
		}
		
		/// <summary>
		/// For use when there is no final call; finalCall keeps its default null.
		/// </summary>
		internal CalranexTransferEvImpl(string name, int cause, int metaCode, Call transferredCall, TerminalConnection[] transferControllers, Address transferControllerAddress, TerminalConnection transferController)
			: base(name, transferredCall, cause, metaCode, 2) {
			this.transferredCall = transferredCall;
			this.transferControllers = transferControllers;
			this.transferControllerAddress = transferControllerAddress;
			this.transferController = transferController;
		}
		
		public Call getTransferredCall() {
			return transferredCall;
		}
		
		public Call getFinalCall() {
			return finalCall;
		}
		
		public TerminalConnection getTransferController() {
			return transferController;
		}
		
		public TerminalConnection[] getTransferControllers() {
			return transferControllers;
		}
		
		public Address getTransferControllerAddress() {
			return transferControllerAddress;
		}
	}
}
