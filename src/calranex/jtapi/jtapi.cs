/*
 * Lets an application register a terminal with the CTI device layer to receive RTP media, and
 * defines a call-active event, a call-capabilities object and call-control address forwarding
 * events. register() checks and converts the media capabilities and algorithm IDs, takes the
 * registration lock and then the shared-line or device lock, and hands off to termRegister().
 * termRegister() checks the IPv4/IPv6 addresses against the addressing mode, closes the terminal
 * if it is open, registers the device and records the registration fields. Device callbacks set
 * the registered flag; a registration failure clears the recorded state, dispatches a failure
 * event and starts an OpenRequestThread, and unregister() tears down through unregisterDevice().
 * Most of the capability checks answer from the wrapped call and return true when there is no
 * call.
 */
namespace com.calranex.jtapi {

/// <summary>
/// Media terminal whose registration state is held in the fields below. registered follows device
/// callbacks, while registeredByThisApp is set only by a successful termRegister() on this object.
/// </summary>
[global::IKVM.Attributes.ImplementsAttribute(new string[]{@"com.calranex.jtapi.extensions.CalranexBaseMediaTerminal"})]
[global::IKVM.Attributes.SourceFileAttribute(@"CTQF")]
public class BaseMediaTerminalImpl : global::com.calranex.jtapi.TerminalImpl, global::com.calranex.jtapi.extensions.CalranexBaseMediaTerminal 
{
    
    // IPv4 RTP address stored as passed once RegisterDevice returns. It is stored even when the
    // addressing mode skips the IPv4 check. It is reset to null on a registration exception, on
    // unregistration and on a failure callback.
    internal global::java.net.InetAddress registeredAddress;
    
    // RTP port recorded on success and reset to 0 on every teardown path.
    internal int registeredPort;
    
    // Application-level capabilities as passed to register(), kept alongside the converted CCN
    // array sent to the device.
    internal global::com.calranex.jtapi.extensions.CalranexMediaCapability[] registeredCapabilities;
    
    // Algorithm IDs recorded after a successful RegisterDevice call. When non-null, register() has
    // already checked that every entry is 1.
    internal int[] registeredAlgorithmIds;
    
    // Monitor for register(). It is created on the first register() call, and all later register()
    // calls on this terminal use that same object.
    internal object registrationLock;
    
    // Set true by a successful termRegister() and by DeviceInService. Set false by
    // DeviceOutOfService, by registration failures and by unregisterDevice().
    internal bool registered;
    
    // Set only after RegisterDevice succeeds for this object. It gates unregister(), the duplicate
    // check in register() and the DeviceRegistrationFailed handling.
    internal bool registeredByThisApp;
    
    // Uses -1 to mean no registration. Types 2 and 7 enable open logical channel, types 6 and 7
    // enable device-open media port, and types 1 and 6 require RTP addresses in termRegister().
    internal int activeRegistrationType;
    
    // Mode 0 checks only the IPv4 address, mode 1 only the IPv6 address, and mode 2 checks both.
    internal int registeredAddressingMode;
    
    // IPv6 RTP address, recorded and cleared together with registeredAddress.
    internal global::java.net.InetAddress registeredAddressV6;
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal BaseMediaTerminalImpl(global::com.calranex.jtapi.ProviderImpl provider, string name, bool inProviderDomain, bool notify) : base(provider, name, inProviderDomain, notify, 0) {
    }
    
    private bool isRegisteredByApp() {
        return this.registeredByThisApp;
    }
    
    public override bool isRegistered() {
        return this.registered;
    }
    
    // Returns true only for a non-null array whose entries all equal 1. For example, {1, 1} gives
    // true, {1, 2} gives false at index 1, and null gives false. An empty array gives true because
    // the loop never runs.
    public bool isValidAlgorithmIDsArray(int[] algorithmIds) {
        if (algorithmIds != null) {
            for (int i = 0; i < algorithmIds.Length; i++) {
                if (algorithmIds[i] != 1) {
                    return false;
                }
            }
            return true;
        }
        return false;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[]{@"com.calranex.jtapi.extensions.CalranexRegistrationException"})]
    public void termRegister(global::java.net.InetAddress rtpAddress, int rtpPort, global::com.calranex.cti.client.CCNMediaCapability[] ccnCapabilities, int registrationType, global::com.calranex.jtapi.extensions.CalranexMediaCapability[] capabilities, int[] algorithmIds, global::java.net.InetAddress rtpAddressV6, int ipAddressingMode) {
        // Runs only from register(), with registrationLock and either the shared-line lock or the
        // device lock held. The outer try catches any CalranexRegistrationException raised by the
        // exception handler during validation or registration, resets the state and rethrows it.
        try {
            string ipv4Text = null;
            string ipv6Text = null;
            // Set before validation so RegisterDevice sees the requested type. If registration
            // fails with a registration exception, the outer catch sets it back to -1.
            this.activeRegistrationType = registrationType;
            // Address checks run only for types 1 and 6. For any other type both address texts
            // stay null when passed to RegisterDevice.
            if (registrationType == 1 || registrationType == 6) {
                // For example, type 1 with mode 2 needs a non-null Inet4Address in rtpAddress and
                // a non-null Inet6Address in rtpAddressV6. With mode 1 the IPv4 check is skipped
                // and ipv4Text stays null.
                if (ipAddressingMode == 0 || ipAddressingMode == 2) {
                    if (rtpAddress == null) {
                        provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"InetAddress for inbound IPv4 RTP stream cannot be null"));
                    }
                    else if (rtpAddress is global::java.net.Inet4Address) {
                        ipv4Text = rtpAddress.getHostAddress();
                    }
                    else {
                        // Reached when rtpAddress is not an Inet4Address, for example when an
                        // Inet6Address is passed in the IPv4 slot.
                        provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"CTIERR_IPADDRMODE_MISMATCH", -1932787469));
                    }
                }
                
                if (ipAddressingMode == 1 || ipAddressingMode == 2) {
                    if (rtpAddressV6 == null) {
                        provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"InetAddress for inbound IPv6 RTP stream cannot be null"));
                    }
                    else if (rtpAddressV6 is global::java.net.Inet6Address) {
                        ipv6Text = rtpAddressV6.getHostAddress();
                    }
                    else {
                        // Reached when rtpAddressV6 is not an Inet6Address, for example when an
                        // IPv4 address is passed in the IPv6 slot.
                        provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"CTIERR_IPADDRMODE_MISMATCH", -1932787469));
                    }
                }
            }
            
            try {
                // close() runs before RegisterDevice whenever isOpen() holds. Keep that order.
                if (this.isOpen()) {
                    this.close();
                }
                
                // The CCN device is looked up by this terminal's name.
                global::com.calranex.cti.client.ICCNDevice device = provider.getCCNDevice(this.name);
                // The port is narrowed to short. Values above 32767 wrap, so 40000 is passed as
                // -25536, which has the same low 16 bits. The 0 argument is passed as given.
                device.RegisterDevice(this, ipv4Text, (short) (rtpPort), ccnCapabilities, registrationType, 0, algorithmIds, ipv6Text, ipAddressingMode);
                // The recorded fields change only after RegisterDevice returns. If it throws, the
                // catch below reports the error and these fields keep their earlier values.
                this.registeredAddress = rtpAddress;
                this.registeredPort = rtpPort;
                this.registeredCapabilities = capabilities;
                this.activeRegistrationType = registrationType;
                this.registeredAlgorithmIds = algorithmIds;
                this.registeredAddressingMode = ipAddressingMode;
                this.registeredAddressV6 = rtpAddressV6;
                this.registered = true;
                this.registeredByThisApp = true;
            } catch (global::System.Exception caught) {
                // Converts the caught exception to a java.lang.Exception. When the conversion
                // yields null, the original exception is rethrown unchanged.
                global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped == null) {
                    throw;
                }
                
                // A CCNException's HRESULT becomes both the message, through JTAPIDecoder, and the
                // error code of the registration exception.
                if (mapped is global::com.calranex.cti.client.CCNException) {
                    int hr = ((global::com.calranex.cti.client.CCNException) mapped).getHResult();
                    provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(JTAPIDecoder.getErrorDescription(hr), hr));
                }
                else {
                    provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(new global::java.lang.StringBuffer().append("Caught ").append(mapped).toString()));
                }
            }
            
            // Runs after the inner try whether it succeeded or its catch only reported the error
            // and returned.
            this.deviceOpened(this.device);
        } catch (global::com.calranex.jtapi.extensions.CalranexRegistrationException) {
            try {
                // Clears the same fields as unregisterDevice() and DeviceRegistrationFailed, but
                // without calling close() first.
                this.registered = false;
                this.registeredByThisApp = false;
                this.registeredAddress = null;
                this.registeredPort = 0;
                this.registeredCapabilities = null;
                this.registeredAddressV6 = null;
                this.activeRegistrationType = -1;
                // A failure inside tryOpen() is only traced, so the caller still gets the registration
                // exception and not this one.
                this.tryOpen();
            } catch (global::System.Exception caught) {
                global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped == null) {
                    throw;
                }
                
                if (provider.jtapiDebugTraceEnabled()) {
                    provider.traceRequest(new global::java.lang.StringBuffer().append("exception in tryOpen in Base media terminal ").append(mapped).toString());
                }
            }
            
            // Rethrows the registration exception caught by the outer block, after the state reset
            // and tryOpen().
            throw;
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
    private void unregisterDevice() {
        // Cleared before close() runs, so the terminal no longer counts as registered by this
        // application while the rest is torn down.
        this.registeredByThisApp = false;
        // Closes the terminal first, then clears the registration fields, and finally calls
        // tryOpen() below.
        this.close();
        this.registered = false;
        this.activeRegistrationType = -1;
        this.registeredAddress = null;
        this.registeredPort = 0;
        this.registeredCapabilities = null;
        this.registeredAddressV6 = null;
        try {
            // Errors from tryOpen() are traced and swallowed, so unregistration still finishes with the
            // fields cleared.
            this.tryOpen();
        } catch (global::System.Exception caught) {
            global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
            if (mapped == null) {
                throw;
            }
            else {
                provider.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("Exception in unRegisterDevice").append(mapped).toString());
            }
            
        }
        
    }
    
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
    private bool isOpenLogicalChannelRegistration() {
        // True for registration types 2 and 7.
        if (this.activeRegistrationType == 2 || this.activeRegistrationType == 7) {
            return true;
        }
        return false;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual bool isRegisteredByThisApp() {
        // Public wrapper over the private flag reader.
        return this.isRegisteredByApp();
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal sealed override bool canClose() {
        // True only when the terminal is not registered, this application has not registered it,
        // and base.canClose() is true.
        return (this.isRegistered() || this.isRegisteredByApp() || !base.canClose() ? 0 : 1) != 0;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void DeviceOutOfService(global::com.calranex.cti.client.ICCNDevice device, int reason) {
        // Only the registered flag is cleared. registeredByThisApp and the recorded fields stay as
        // they were, so unregister() is still allowed for this application.
        this.registered = false;
        base.DeviceOutOfService(device, reason);
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void DeviceInService(global::com.calranex.cti.client.ICCNDevice device, int i1, int i2, bool b, int i3) {
        // Converts the flag to int and back before passing it on, so the base class receives the
        // same boolean.
        int flag = b ? 1 : 0;
        // Marks the terminal registered whether or not this application registered it.
        this.registered = true;
        base.DeviceInService(device, i1, i2, flag != 0, i3);
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public sealed override void DeviceRegistrationFailed(int reason) {
        // The block runs only when this application registered the terminal. Otherwise the
        // callback is ignored.
        bool expected = true;
        if (this.registeredByThisApp == expected) {
            this.registered = false;
            this.registeredByThisApp = false;
            this.registeredAddress = null;
            this.registeredPort = 0;
            this.registeredCapabilities = null;
            this.registeredAddressV6 = null;
            this.activeRegistrationType = -1;
            // A one-element list carries the failure event into the terminal event set.
            global::com.calranex.cti.util.ArrayList vectorlight = new global::com.calranex.cti.util.ArrayList();
            global::com.calranex.jtapi.CalranexTermRegistrationFailedEvImpl failedEvent = new global::com.calranex.jtapi.CalranexTermRegistrationFailedEvImpl(this, reason);
            // The event is prepared before it is placed in the set and dispatched through
            // dispatchEvent(eventSet).
            failedEvent.markNewMetaEvent();
            vectorlight.addElement(failedEvent);
            global::com.calranex.jtapi.JtapiTerminalEventSet eventSet = new global::com.calranex.jtapi.JtapiTerminalEventSet(vectorlight.elements());
            this.dispatchEvent(eventSet);
            // OpenRequestThread.cyl() runs before a new OpenRequestThread is started for this terminal and name.
            OpenRequestThread.cyl();
            // The retry thread gets this terminal and its name.
            OpenRequestThread retry = new OpenRequestThread(this, this.name);
            retry.start();
        }
        
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[]{@"com.calranex.jtapi.extensions.CalranexRegistrationException"})]
    public virtual void register(global::java.net.InetAddress rtpAddress, int rtpPort, global::com.calranex.jtapi.extensions.CalranexMediaCapability[] capabilities, int registrationType, int[] algorithmIds, global::java.net.InetAddress rtpAddressV6, int ipAddressingMode) {
        // Stays null for registration type 0, which skips capability conversion and sends no CCN
        // capabilities.
        global::com.calranex.cti.client.CCNMediaCapability[] ccnCapabilities = null;
        global::java.lang.StringBuffer algorithmText = new global::java.lang.StringBuffer(32);
        // Type 0 only traces the request. Capability and algorithm checks are skipped, and
        // validation continues at the provider state check.
        if (registrationType == 0) {
            if (provider.jtapiDebugTraceEnabled()) {
                provider.traceRequest(new global::java.lang.StringBuffer().append("[").append(this).append("]Request: register( ").append("capabilities: ").append(capabilities).append(", registrationType").append(registrationType).append(")").toString());
            }
            
        }
        else {
            // A null or empty capability array is reported as a registration exception.
            if (capabilities == null || capabilities.Length == 0) {
                provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"At least one media capability must be specified"));
            }
            
            // A null algorithmIds array is accepted and traced as "null". A non-null array must
            // pass isValidAlgorithmIDsArray().
            if (algorithmIds != null) {
                if (!this.isValidAlgorithmIDsArray(algorithmIds)) {
                    provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"Invalid AlgorithmIDs"));
                }
                else {
                    // Builds the trace text. For example, {1, 1} becomes "{1, 1}" because ", " is
                    // appended only between entries.
                    algorithmText.append("{");
                    for (int i = 0; i < algorithmIds.Length; i++) {
                        algorithmText.append(algorithmIds[i]);
                        if (i < algorithmIds.Length - 1) {
                            algorithmText.append(", ");
                        }
                        
                    }
                    
                    algorithmText.append("}");
                }
                
            }
            else {
                algorithmText.append("null");
            }
            
            // Counts capabilities whose isSupported() is false. Registration is rejected only when
            // every capability is unsupported.
            int unsupportedCount = 0;
            global::java.lang.StringBuffer capabilityText = new global::java.lang.StringBuffer();
            // The converted array has the same length and order as capabilities, so index i maps
            // one to one.
            ccnCapabilities = new global::com.calranex.cti.client.CCNMediaCapability[capabilities.Length];
            for (int i = 0; i < capabilities.Length; i++) {
                global::com.calranex.jtapi.extensions.CalranexMediaCapability capability = capabilities[i];
                if (capability == null) {
                    provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"null media capability cannot be specified"));
                }
                
                if (!capability.isSupported()) {
                    unsupportedCount++;
                }
                
                capabilityText.append('"');
                capabilityText.append(capability);
                capabilityText.append('"');
                capabilityText.append(", ");
                // A G.723 capability sends its own bit rate. Every other capability sends 1 in
                // that position.
                if (capability is global::com.calranex.jtapi.extensions.CalranexG723MediaCapability) {
                    ccnCapabilities[i] = new global::com.calranex.cti.client.CCNMediaCapability(capability.getPayloadType(), capability.getMaxFramesPerPacket(), ((global::com.calranex.jtapi.extensions.CalranexG723MediaCapability) capability).getBitRate());
                }
                else {
                    ccnCapabilities[i] = new global::com.calranex.cti.client.CCNMediaCapability(capability.getPayloadType(), capability.getMaxFramesPerPacket(), 1);
                }
                
            }
            
            // For example, 3 capabilities with 1 supported pass this check, while 3 of 3
            // unsupported are reported.
            if (unsupportedCount == capabilities.Length) {
                provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@"Unsupported Capabilities"));
            }
            
            // Trims the trailing ", " left by the loop, so "\"a\", \"b\", " becomes "\"a\",
            // \"b\"".
            capabilityText.setLength(capabilityText.length() - ", ".Length);
            if (provider.jtapiDebugTraceEnabled()) {
                provider.traceRequest(new global::java.lang.StringBuffer().append("[").append(this).append("]Request: register( ").append(rtpAddress).append(", ").append(rtpPort).append(", capabilities: ").append(capabilityText.toString()).append(", algorithmIDs: ").append(algorithmText.toString()).append(", IPv6 address: ").append(rtpAddressV6).append(")").toString());
            }
            
        }
        
        // An InvalidStateException from the provider is reported as a registration exception, with
        // its message prefixed by "Caught ".
        try {
            provider.assertValidState();
        } catch (global::javax.telephony.InvalidStateException ex) {
            provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(new global::java.lang.StringBuffer().append("Caught ").append(ex.getMessage()).toString()));
        }
        
        if (this.registrationLock == null) {
            this.registrationLock = new global::java.lang.Object();
        }
        
        // Lock order is registrationLock first, then either the shared-line lock or the device
        // lock. termRegister() always runs inside both.
        lock (this.registrationLock) {
            // A second register() by this application is reported as a registration exception
            // while it already holds the registration.
            if (this.isRegisteredByApp()) {
                provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(@" Terminal Already registered by this application "));
            }
            
            // Terminals with shared lines lock on the provider-wide shared-line lock instead of
            // this device's own lock.
            if (this.hasSharedLines()) {
                lock (provider.getICCNProvider().getSharedlineLock()) {
                    this.termRegister(rtpAddress, rtpPort, ccnCapabilities, registrationType, capabilities, algorithmIds, rtpAddressV6, ipAddressingMode);
                }
            }
            else {
                lock (this.device.getDeviceLock()) {
                    this.termRegister(rtpAddress, rtpPort, ccnCapabilities, registrationType, capabilities, algorithmIds, rtpAddressV6, ipAddressingMode);
                }
            }
            
        }
        
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[]{@"javax.telephony.InvalidStateException", "javax.telephony.InvalidArgumentException", "javax.telephony.PrivilegeViolationException"})]
    public virtual void setRTPParams(global::com.calranex.jtapi.extensions.CalranexRTPHandle rtpHandle, global::com.calranex.jtapi.extensions.CalranexRTPParams rtpParams) {
        if (provider.jtapiDebugTraceEnabled()) {
            provider.traceRequest(new global::java.lang.StringBuffer().append("[").append(this).append("]Request: setRTPParams(").append(rtpParams).append(")").toString());
        }
        
        provider.assertValidState();
        // A null rtpParams or rtpHandle is reported as an InvalidArgumentException.
        if (rtpParams == null || rtpHandle == null) {
            provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(new global::java.lang.StringBuffer().append(this).append("invalid rtpParams or handle").toString(), -1932787630));
        }
        
        // The handle must be an RTPHandleImpl, because its notify ID is what the device call
        // needs.
        global::com.calranex.jtapi.RTPHandleImpl handle = (global::com.calranex.jtapi.RTPHandleImpl) rtpHandle;
        try {
            // The device receives the handle's notify ID together with the address bytes and port
            // from rtpParams.
            this.getDevice().SetRTPParams(handle.getNotifyId(), rtpParams.getRTPByteAddress(), rtpParams.getRTPPort());
        } catch (global::System.Exception caught) {
            global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
            if (mapped == null) {
                throw;
            }
            else {
                if (mapped is global::com.calranex.cti.client.CCNException) {
                    int hr = ((global::com.calranex.cti.client.CCNException) mapped).getHResult();
                    // Device errors surface here as PlatformExceptionImpl, not as registration
                    // exceptions.
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hr), hr));
                }
                else {
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(new global::java.lang.StringBuffer().append(" Exception other than CCNException ").append(mapped).toString()));
                }
                
            }
            
        }
        
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[]{@"com.calranex.jtapi.extensions.CalranexUnregistrationException"})]
    public override void unregister() {
        if (provider.jtapiDebugTraceEnabled()) {
            provider.traceRequest(new global::java.lang.StringBuffer().append("[").append(this).append("]Request: unregister()").toString());
        }
        
        try {
            provider.assertValidState();
        } catch (global::javax.telephony.InvalidStateException ex) {
            provider.getExHandler().handle(this, new CalranexUnregistrationExceptionImpl(new global::java.lang.StringBuffer().append("Caught ").append(ex.getMessage()).toString()));
        }
        
        // Only the application that registered the terminal may unregister it.
        if (!this.isRegisteredByApp()) {
            provider.getExHandler().handle(this, new CalranexUnregistrationExceptionImpl(@"terminal not registered by this App"));
        }
        
        // Terminals with shared lines hold the provider's shared-line lock for the whole teardown.
        // Otherwise unregisterDevice() runs without that lock.
        if (this.hasSharedLines()) {
            lock (provider.getICCNProvider().getSharedlineLock()) {
                this.unregisterDevice();
            }
        }
        else {
            this.unregisterDevice();
        }
        
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool getOpenLogicalChannelEnabled() {
        // Answers from the recorded type, not from the device.
        return this.isOpenLogicalChannelRegistration();
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual int getRegistrationType() {
        // Read from device, not from activeRegistrationType, so it can differ from the type recorded
        // here.
        return this.device.getRegistrationType();
    }
    
    public override bool getDeviceOpenMediaPortForCallEnabled() {
        // True for types 6 and 7. Type 7 also enables open logical channel.
        if (this.activeRegistrationType == 7 || this.activeRegistrationType == 6) {
            return true;
        }
        return false;
    }
}

/// <summary>
/// Call event named "CallActiveEv" by default, reporting event ID 101.
/// </summary>
[global::IKVM.Attributes.ImplementsAttribute(new string[]{@"javax.telephony.events.CallActiveEv"})]
[global::IKVM.Attributes.SourceFileAttribute(@"CTQF")]
public class CallActiveEvImpl : global::com.calranex.jtapi.CallEvImpl, global::javax.telephony.events.CallActiveEv 
{
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public static void ckn() {
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal CallActiveEvImpl(global::javax.telephony.Call call, int cause, int metaCode, int extraCode) : base(@"CallActiveEv", call, cause, metaCode, extraCode) {
    }
    
    // Lets a caller supply an event name other than "CallActiveEv".
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal CallActiveEvImpl(string name, global::javax.telephony.Call call, int cause, int metaCode, int extraCode) : base(name, call, cause, metaCode, extraCode) {
    }
    
    // Fixed event ID, independent of the event name and of the codes passed to the constructors.
    public override int getID() {
        return 101;
    }
    
    [global::IKVM.Attributes.HideFromJavaAttribute]
    static CallActiveEvImpl() {
        global::com.calranex.jtapi.CallEvImpl.ctx();
    }
}

/// <summary>
/// Capability answers for one call, optionally tied to a terminal and address. With no call, most
/// checks return true. canConference, canSetConferenceEnable, canAddParty and canSetTransferEnable
/// return false.
/// </summary>
[global::IKVM.Attributes.ImplementsAttribute(new string[]{@"javax.telephony.capabilities.CallCapabilities", "javax.telephony.callcontrol.capabilities.CallControlCallCapabilities"})]
[global::IKVM.Attributes.SourceFileAttribute(@"CTQF")]
public sealed class CallCapabilitiesImpl : Capabilities, global::javax.telephony.capabilities.CallCapabilities, global::javax.telephony.callcontrol.capabilities.CallControlCallCapabilities 
{
    
    // Null when built with the no-argument constructor. The call-dependent checks below test for
    // that first.
    internal global::com.calranex.jtapi.CallImpl call;
    
    // Set only by the three-argument constructor and otherwise null. It is used only by
    // canConnect().
    internal global::javax.telephony.Terminal terminal;
    
    internal global::javax.telephony.Address address;
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal CallCapabilitiesImpl() : base(true) {
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal CallCapabilitiesImpl(global::com.calranex.jtapi.CallImpl call) : this() {
        this.call = call;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canTransfer(global::javax.telephony.Call otherCall) {
        // otherCall is ignored. The answer depends only on the wrapped call being
        // transfer-controllable.
        return this.call == null || this.call.isTransferControllable();
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal CallCapabilitiesImpl(global::com.calranex.jtapi.CallImpl call, global::javax.telephony.Terminal terminal, global::javax.telephony.Address address) : this(call) {
        this.terminal = terminal;
        this.address = address;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canConnect() {
        // Checks the terminal and address given at construction against the call. Both are null
        // unless the three-argument constructor was used.
        return this.call == null || this.call.assertValidCalledAddressAndTerminal(this.terminal, this.address);
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canDrop() {
        // With a call present, drop is reported possible only when IsConferenceActive() is true.
        return this.call == null || this.call.IsConferenceActive();
    }
    
    public bool canOffHook() {
        return true;
    }
    
    public bool canSetConferenceController() {
        return true;
    }
    
    public bool canSetTransferController() {
        return true;
    }
    
    public bool canSetTransferEnable() {
        return false;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canSetConferenceEnable() {
        // The call's check signals refusal by throwing. A Java exception is traced and turns into
        // false, no exception means true, and a missing call gives false.
        if (this.call != null) {
            try {
                this.call.canSetConferenceEnable();
            } catch (global::System.Exception caught) {
                global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped == null) {
                    throw;
                }
                else {
                    this.call.m_provider.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("caught exception in canSetConferenceEnable ").append(mapped.toString()).toString());
                    return false;
                }
                
            }
            
            return true;
        }
        return false;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canTransfer() {
        // Passes its own call, so the result matches canTransfer(Call) for any argument.
        return this.canTransfer((global::javax.telephony.Call) this.call);
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canTransfer(string destination) {
        // destination is ignored. The answer is the same as for the Call overload.
        return this.call == null || this.call.isTransferControllable();
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canConference() {
        // Unlike most checks here, a missing call gives false.
        return this.call != null && this.call.validateCallIsConference();
    }
    
    public bool canAddParty() {
        return false;
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canConsult() {
        // Consult is allowed only while the call is idle, or when there is no call.
        return this.call == null || this.call.isIdle();
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canConsult(global::javax.telephony.TerminalConnection terminalConnection, string destination) {
        // Both arguments are ignored. The result is the same as canConsult().
        return this.call == null || this.call.isIdle();
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool canConsult(global::javax.telephony.TerminalConnection terminalConnection) {
        // terminalConnection is ignored. The result is the same as canConsult().
        return this.call == null || this.call.isIdle();
    }
}

/// <summary>
/// Abstract base for call-control address events, passing the name, address and event code to
/// AddrEvImpl.
/// </summary>
[global::IKVM.Attributes.SourceFileAttribute(@"CTQF")]
public abstract class CallCtlAddrEvImpl : global::com.calranex.jtapi.AddrEvImpl 
{
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    protected internal static void ckp() {
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal CallCtlAddrEvImpl(string name, IntraProviderAddress address, int eventCode) : base(name, address, eventCode) {
    }
    
    [global::IKVM.Attributes.HideFromJavaAttribute]
    static CallCtlAddrEvImpl() {
        global::com.calranex.jtapi.AddrEvImpl.ckb();
    }
}

/// <summary>
/// Address forwarding event built with event code 100 and reporting event ID 201.
/// </summary>
[global::IKVM.Attributes.ImplementsAttribute(new string[]{@"javax.telephony.callcontrol.events.CallCtlAddrForwardEv"})]
[global::IKVM.Attributes.SourceFileAttribute(@"CTQF")]
public class CallCtlAddrFwdEvImpl : global::com.calranex.jtapi.CallCtlAddrEvImpl, global::javax.telephony.callcontrol.events.CallCtlAddrForwardEv 
{
    
    // Forwarding entries exactly as given to the constructor. They may be null, since nothing here
    // checks them.
    internal global::javax.telephony.callcontrol.CallControlForwarding[] forwarding;
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public static void ckq() {
    }
    
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal CallCtlAddrFwdEvImpl(IntraProviderAddress address, global::javax.telephony.callcontrol.CallControlForwarding[] forwarding) : base("CallCtlAddrFwdEvImpl", address, 100) {
        // Stores the array reference passed in, and getForwarding() returns that same reference.
        this.forwarding = forwarding;
    }
    
    public global::javax.telephony.callcontrol.CallControlForwarding[] getForwarding() {
        return this.forwarding;
    }
    
    public sealed override int getID() {
        // Fixed event ID, separate from the event code 100 given to the base class.
        return 201;
    }
    
    [global::IKVM.Attributes.HideFromJavaAttribute]
    static CallCtlAddrFwdEvImpl() {
        global::com.calranex.jtapi.CallCtlAddrEvImpl.ckp();
    }
}

}
