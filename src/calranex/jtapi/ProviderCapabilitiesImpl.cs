/*
 * Holds a provider's capability flags. Routeable addresses are always reported, while ACD and ACD
 * manager addresses never are. The other answers come from fields that start false and change only
 * through setters. Observing any terminal, monitoring park DNs and IPv6 support are set only by
 * the internal methods I, Z and C. Modify-calling-party, monitor, record, connected
 * transfer-conference, rollover-mode observation and auto-pickup have public setters, so any
 * holder of the object can change them.
 */
namespace com.calranex.jtapi {
	public sealed class ProviderCapabilitiesImpl : Capabilities, com.calranex.jtapi.extensions.CalranexProviderCapabilities, javax.telephony.callcenter.capabilities.CallCenterProviderCapabilities {
		private bool observeAnyTerminal;
		
		private bool monitorParkDNs;
		
		private bool modifyCallingParty;
		
		private bool record;
		
		private bool monitor;
		
		private bool supportIPv6;
		
		private bool connectedTransferConference;
		
		private bool observeTerminalsWithRollOverMode;
		
		private bool autoPickup;
		
		public bool canModifyCallingParty() {
		    return modifyCallingParty;
		}
		
		internal ProviderCapabilitiesImpl() : base(true) {
		}
		
		public bool canObserveAnyTerminal() {
		    return observeAnyTerminal;
		}
		
		internal void I(bool flag) {
		    // Converting through an int and back keeps the value as given: true stays true and
		    // false stays false.
		    int num = flag ? 1 : 0;
		    observeAnyTerminal = num != 0;
		}
		
		internal void Z(bool flag) {
		    int num = flag ? 1 : 0;
		    monitorParkDNs = num != 0;
		}
		
		internal void C(bool flag) {
		    int num = flag ? 1 : 0;
		    supportIPv6 = num != 0;
		}
		
		/// <summary>
		/// Reported true for every provider, with no field behind it.
		/// </summary>
		public bool canGetRouteableAddresses() {
		    return true;
		}
		
		public bool canGetACDAddresses() {
		    return false;
		}
		
		public bool canGetACDManagerAddresses() {
		    return false;
		}
		
		public bool canMonitorParkDNs() {
		    return monitorParkDNs;
		}
		
		public void setCanModifyCallingParty(bool flag) {
		    int num = flag ? 1 : 0;
		    modifyCallingParty = num != 0;
		}
		
		public void setCanMonitor(bool flag) {
		    int num = flag ? 1 : 0;
		    monitor = num != 0;
		}
		
		public bool canMonitor() {
		    return monitor;
		}
		
		public void setCanRecord(bool flag) {
		    int num = flag ? 1 : 0;
		    record = num != 0;
		}
		
		public bool canRecord() {
		    return record;
		}
		
		public bool canSupportIPv6() {
		    return supportIPv6;
		}
		
		public void setCanSupportConnectedTransferConfernece(bool flag) {
		    int num = flag ? 1 : 0;
		    connectedTransferConference = num != 0;
		}
		
		public bool canSupportConnectedTransferConference() {
		    return connectedTransferConference;
		}
		
		public void setCanObserveTerminalsWithRollOverMode(bool flag) {
		    int num = flag ? 1 : 0;
		    observeTerminalsWithRollOverMode = num != 0;
		}
		
		public bool canObserveTerminalsWithRollOverMode() {
		    return observeTerminalsWithRollOverMode;
		}
		
		public void setCanAutoPickup(bool flag) {
		    int num = flag ? 1 : 0;
		    autoPickup = num != 0;
		}
		
		public bool canAutoPickup() {
		    return autoPickup;
		}
	}
}
