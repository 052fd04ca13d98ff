/*
 * Capability view handed to ICCNProviderEvents.providerCapabilityChanged. Each of nine
 * capabilities has a current-value getter and a has...Changed getter, so a listener can react only
 * to the capabilities whose flag changed.
 */
namespace com.calranex.cti.client;

public interface ICCNProviderCapability
{
    bool getControlsAnyDevice();
    
    bool getMonitorParkDNs();
    
    bool getModifyCallingParty();
    
    bool hasCanControlAnyDeviceChanged();
    
    bool hasCanMonitorParkDNChanged();
    
    bool hasCanModifyCGPNChanged();
    
    bool getCanMonitor();
    
    bool getCanRecord();
    
    bool hasCanRecordChanged();
    
    bool hasCanMonitorChanged();
    
    bool getCanSupportIPv6();
    
    bool hasIPv6CapabilityChanged();
    
    bool getCanAutoPickup();
    
    bool hasCanAutoPickupChanged();
    
    bool canSupportConnectedTransferConference();
    
    bool hasConnectedTransferConferenceCapabilityChanged();
    
    bool canObserveTerminalsWithRollOverMode();
    
    bool hasObserveTerminalsWithRollOverModeChanged();
}
