/*
 * Manages a telephony provider's lifecycle. The constructor reads timeouts, retry counts and alarm
 * names from the trace module's client properties, and the setters store server, login, password
 * and security settings. Open clears the call tables, tries tryOpen against each address in the
 * list that setServerName builds, and starts a ProviderRetryThread. Once Open has stored
 * providerEvents, handleMessage sends responses to responseTable and events to dispatchWorker.
 * Device handlers compare restriction state or remote-destination lists, and only on a change do
 * they raise events through providerEvents. setServerName and setLogin affect Open, because Open
 * walks serverAddresses and copies the login-derived prefix into callID.
 */
using IKVM.Attributes;
using com.calranex.cti.util;
using com.calranex.cti.protocol;
using com.calranex.ccm.security;
using java.lang;
using java.util;
using com.calranex.cti.client;
namespace com.calranex.cti.client.implementation
{
    public partial class Provider : Object, MessageHandler, ICCNProvider, CallOwner, IEncLogger
    {
        /// <summary>
        /// Checks every known device for a change in whether the application may control it, then
        /// raises device and line restriction or activation events. If the device enumeration
        /// fails, the failure is traced and no device is processed.
        /// </summary>
        public void refreshDeviceRestriction()
        {
            Enumeration enumeration = null;
            try
            {
                enumeration = this.EnumerateDevices();
            }
            catch (CCNException ex)
            {
                this.traceModule.miscDebugTrace((new StringBuffer()).append("Caught exception enumerating devices").append((object)ex).toString());
                // Returning here leaves every device and line unchanged, because the loop below
                // never runs.
                return;
            }
            while (enumeration.hasMoreElements())
            {
                Device device = (Device)enumeration.nextElement();
                // A device is handled only when canAppControlDevice gives a different answer for
                // canOpen XOR the capability bitmask than for the bitmask alone. For example, with
                // canOpen 4 and bitmask 6, 6^4=2, so control under 2 is compared with control
                // under 6. With canOpen at 0, as the constructor sets it, both calls get the same
                // arguments.
                if (device.canAppControlDevice(this.canOpen ^ this.getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), device.isRestricted()) != device.canAppControlDevice(this.getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), device.isRestricted()))
                {
                    // The same reason code goes to DeviceRestricted and to every LineRestricted
                    // raised for this device.
                    int reason = -1932787472;
                    // device.canOpen() decides the direction: false restricts the device and its
                    // lines, and true reactivates them.
                    if (!device.canOpen())
                    {
                        // Reopening is disabled before any event is raised, so a listener that
                        // reacts to DeviceRestricted sees the device already blocked.
                        device.disableReOpen();
                        if (traceModule.ctiImplDebugTraceEnabled())
                            this.traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append("refreshDeviceRestriction: deviceRestricted").toString());
                        this.providerEvents.DeviceRestricted(device, reason);
                        Enumeration lineEnumeration = device.EnumerateLines();
                        while (lineEnumeration.hasMoreElements())
                        {
                            Line line = (Line)lineEnumeration.nextElement();
                            // Null lines are skipped. Lines that are already restricted are
                            // skipped too, so each line gets LineRestricted only on its change
                            // from unrestricted.
                            if (line != null && !line.isRestricted())
                            {
                                line.setIsRestricted(true);
                                line.disableReOpen();
                                this.providerEvents.LineRestricted(device, line, reason);
                            }
                        }
                    }
                    else
                    {
                        if (traceModule.ctiImplDebugTraceEnabled())
                            this.traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append("refreshDevicRestriction deviceActivated").toString());
                        this.providerEvents.DeviceActivated(device);
                        Enumeration lineEnumeration = device.EnumerateLines();
                        while (lineEnumeration.hasMoreElements())
                        {
                            Line line = (Line)lineEnumeration.nextElement();
                            // Only lines marked restricted whose isLineRestricted() is false are
                            // cleared. Lines still reporting isLineRestricted() stay restricted
                            // and get no LineActivated.
                            if (line != null && line.isRestricted() && !line.isLineRestricted())
                            {
                                line.setIsRestricted(false);
                                this.providerEvents.LineActivated(device, line);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Flattens a feature-activated event into plain strings and forwards it as
        /// providerEvents.FeatureActivated. Each party-info block may be absent, and an absent
        /// block leaves its DN and partition arguments null.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private void LineActivated(ProviderFeatureActivatedEvent providerFeatureActivatedEvent)
        {
            string calledDN = null;
            string callingDN = null;
            string lastRedirectingDN = null;
            string originalPartition = null;
            string calledPartition = null;
            string callingPartition = null;
            string lastRedirectingPartition = null;
            string globalizedCallingParty = null;
            // The guard has the same result as a direct copy, because a null source leaves the
            // local null.
            if (providerFeatureActivatedEvent.globalizedCallingParty != null)
                globalizedCallingParty = providerFeatureActivatedEvent.globalizedCallingParty;
            if (providerFeatureActivatedEvent.calledPartyInfo != null)
            {
                calledDN = providerFeatureActivatedEvent.calledPartyInfo.partyDN;
                calledPartition = providerFeatureActivatedEvent.calledPartyInfo.partition;
            }
            if (providerFeatureActivatedEvent.callingPartyInfo != null)
            {
                callingDN = providerFeatureActivatedEvent.callingPartyInfo.partyDN;
                callingPartition = providerFeatureActivatedEvent.callingPartyInfo.partition;
            }
            if (providerFeatureActivatedEvent.redirectPartyInfo != null)
            {
                lastRedirectingDN = providerFeatureActivatedEvent.redirectPartyInfo.lastRedirectingNumber;
                lastRedirectingPartition = providerFeatureActivatedEvent.redirectPartyInfo.lastRedirectingPartition;
                // originalPartition is taken from the redirect block, so it stays null whenever
                // redirectPartyInfo is missing, even when the called or calling info is present.
                originalPartition = providerFeatureActivatedEvent.redirectPartyInfo.originalPartition;
            }
            // The eleventh argument is always passed as null.
            this.providerEvents.FeatureActivated(providerFeatureActivatedEvent.featureID, providerFeatureActivatedEvent.deviceName, providerFeatureActivatedEvent.dialedDigits, calledDN, callingDN, lastRedirectingDN, originalPartition, calledPartition, callingPartition, lastRedirectingPartition, null, globalizedCallingParty);
        }
        [Throws(new string[] {
            "com.calranex.cti.client.CCNException"})]
        public virtual void RemoveDevice(string str)
        {
            // Only devices found in deviceMap and flagged as created dynamically may be removed.
            // Any other name, including one that is not in the map, throws the same CCNException.
            Device device = this.deviceMap.getDevice(str);
            if (device == null || !device.isCreatedDynamically())
                throw new CCNException(-1914896382, "Device is not created dynamically");
            // DeviceOpenedTerminal is called with the name before device.I(false).
            // SuperProvRemoveDevice makes the same check but skips this call.
            this.DeviceOpenedTerminal(str);
            device.I(false);
        }
        /// <summary>
        /// Handles a device-configuration-changed event and keeps the device's remote-destination
        /// list current. A null event, a null name, a device not in deviceMap or a null config
        /// block is only traced, and no state changes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private void LineRestricted(ProviderDeviceConfigurationChangedEvent_V2 providerDeviceConfigurationChangedEvent_V2)
        {
            if (providerDeviceConfigurationChangedEvent_V2 != null)
            {
                string name = providerDeviceConfigurationChangedEvent_V2.deviceName;
                DeviceConfigInfo_V2 info = providerDeviceConfigurationChangedEvent_V2.deviceConfigInfo_V2;
                if (name != null)
                {
                    Device device = deviceMap.getDevice(name);
                    if (device != null)
                    {
                        if (info != null)
                        {
                            // Only bit 0 of the change bitmap triggers the remote-destination
                            // handling. For example, 3&1=1 is handled, while 2&1=0 falls through
                            // to the trace at the end.
                            int changeBitMap = info.deviceConfigChangeBitMap;
                            RemoteDestinationInfo[] remoteDestinations = info.remoteDestinationsInfo;
                            // Both flags are held as 0 or 1 so they can be compared directly later
                            // to detect a change.
                            int lastToSetActive = info.isMyAppLastToSetActiveRD ? 1 : 0;
                            int wasLastToSetActive = device.isMyAppLastToSetActiveRD() ? 1 : 0;
                            if ((changeBitMap & 1) == 1)
                            {
                                // The old list must be read here, before
                                // setDeviceRemoteDestinations replaces it, or the comparison below
                                // would compare the new list with itself.
                                CCNRemoteDestinationInfo[] oldDestinations = device.getAllRemoteDestinations();
                                CCNRemoteDestinationInfo[] newDestinations = this.Open(remoteDestinations);
                                // The trace prints currentThread and configuredPorts under the
                                // labels isResetActiveRDThreadRunning and isProviderRetry.
                                if (traceModule.protocolDebugTraceEnabled())
                                    traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Set device's RDs list (isMyAppLastToSetActiveRD=").append(lastToSetActive != 0).append(",isResetActiveRDThreadRunning=").append(currentThread).append(",isProviderRetry=").append(configuredPorts).append("), notify ProviderDeviceConfigurationChangedEvent_V2_Semaphore.").toString());
                                // The new list and flag are stored, and the semaphore is
                                // signalled, before any decision on notifying the application.
                                // Waiters on the semaphore are released whether or not an event
                                // follows.
                                device.setDeviceRemoteDestinations(newDestinations);
                                device.setIsMyAppLastToSetActiveRD(lastToSetActive != 0);
                                device.notifyProviderDeviceConfigurationChangedEvent_V2_Semaphore();
                                // A change in the last-to-set-active flag raises the event on its
                                // own, without any comparison of the destination lists.
                                if (lastToSetActive != wasLastToSetActive)
                                {
                                    if (traceModule.protocolDebugTraceEnabled())
                                        traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device's isMyAppLastToSetActiveRD flag has changed.").toString());
                                    providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
                                }
                                else if (oldDestinations == null)
                                {
                                    // When both lists are null, nothing is reported. Going from
                                    // none to some raises the event with the new list.
                                    if (newDestinations == null)
                                    {
                                        if (traceModule.protocolDebugTraceEnabled())
                                            traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device remains having no RD.").toString());
                                    }
                                    else
                                    {
                                        if (traceModule.protocolDebugTraceEnabled())
                                            traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device originally has no RD, now it has ").append(newDestinations.Length).append(" RDs").toString());
                                        providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
                                    }
                                }
                                else if (newDestinations == null)
                                {
                                    if (traceModule.protocolDebugTraceEnabled())
                                        traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device originally has ").append(oldDestinations.Length).append(" RDs, now it has no RD.").toString());
                                    // A list that becomes empty is reported with a null array, not
                                    // an empty one.
                                    this.providerEvents.ProviderDeviceConfigurationChanged_V2(device, null);
                                }
                                else if (oldDestinations.Length != newDestinations.Length)
                                {
                                    if (traceModule.protocolDebugTraceEnabled())
                                        traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device's RD(s) has changed.").toString());
                                    providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
                                }
                                else
                                {
                                    // For equal lengths, a change is found when some old entry has
                                    // no equal entry in the new list. For example, old [A,B]
                                    // against new [B,C] sets changed when A is not found, while
                                    // [A,B] against [B,A] is unchanged. The check runs one way
                                    // only, so old [A,A] against new [A,B] also counts as
                                    // unchanged.
                                    bool changed = false;
                                    bool found = false;
                                    for (int i = 0; i < oldDestinations.Length; i++)
                                    {
                                        for (int j = 0; j < newDestinations.Length; j++)
                                        {
                                            if (newDestinations[j].equals(oldDestinations[i]))
                                                found = true;
                                            // found is reset before the break so that the next old
                                            // entry starts its search at false.
                                            if (found)
                                            {
                                                found = false;
                                                break;
                                            }
                                            // changed is set only after the last new entry has
                                            // been compared without a match.
                                            if ((j == newDestinations.Length - 1) && !found)
                                                changed = true;
                                        }
                                        if (changed)
                                            break;
                                    }
                                    if (changed)
                                    {
                                        // When currentThread is true and this application was last
                                        // to set the active destination, the change is traced but
                                        // not reported.
                                        if (currentThread && (lastToSetActive != 0))
                                        {
                                            if (traceModule.protocolDebugTraceEnabled())
                                                traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device's RD(s) has changed..this is result from reset active RD, no need to notify application.").toString());
                                        }
                                        else
                                        {
                                            if (traceModule.protocolDebugTraceEnabled())
                                                traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device's RD(s) has changed..need to notify application.").toString());
                                            providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
                                        }
                                    }
                                    else if (traceModule.protocolDebugTraceEnabled())
                                        traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ").append((object)device).append(" Received ProviderDeviceConfigurationChangedEvent_V2. Device's RD(s) has no changes, no need to notify application.").toString());
                                }
                            }
                            else if (traceModule.protocolDebugTraceEnabled())
                                traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" Received ProviderDeviceConfigurationChangedEvent_V2. DeviceConfigInfo_V2.deviceConfigChangeBitMap is not REMOTE_DESTINATION_INFO (Device:").append(name).append(")").toString());
                        }
                        else if (traceModule.protocolDebugTraceEnabled())
                            traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ERROR: Received ProviderDeviceConfigurationChangedEvent_V2 with DeviceConfigInfo_V2 as null! (Device:").append(name).append(")").toString());
                    }
                    else if (traceModule.protocolDebugTraceEnabled())
                        traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ERROR: Received ProviderDeviceConfigurationChangedEvent_V2. Device ").append(name).append(" is not in device map!").toString());
                }
                else if (traceModule.protocolDebugTraceEnabled())
                    traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ERROR: Received ProviderDeviceConfigurationChangedEvent_V2 with deviceName as null!").toString());
            }
            else if (traceModule.protocolDebugTraceEnabled())
                traceModule.protocolDebugTrace(new StringBuffer().append((object)this).append(" ERROR: Received a null ProviderDeviceConfigurationChangedEvent_V2 event!").toString());
        }
        /// <summary>
        /// Same lookup and dynamic-creation check as RemoveDevice, then device.I(false), without
        /// calling DeviceOpenedTerminal first.
        /// </summary>
        [Throws(new string[] {
            "com.calranex.cti.client.CCNException"})]
        public void SuperProvRemoveDevice(string str)
        {
            Device device = this.deviceMap.getDevice(str);
            if (device == null || !device.isCreatedDynamically())
                throw new CCNException(-1914896382, "Device is not created dynamically");
            device.I(false);
        }
        public virtual void setInstanceID(string str)
        {
            this.instanceID = str;
        }
        public virtual string getInstanceID()
        {
            return this.instanceID;
        }
        public virtual void setTFTPServer(string str)
        {
            this.tftpServer = str;
        }
        public virtual string getTFTPServer()
        {
            return this.tftpServer;
        }
        public virtual void setCAPFServer(string str)
        {
            this.capfServer = str;
        }
        public virtual string getCAPFServer()
        {
            return this.capfServer;
        }
        public virtual void setCertificatePath(string str)
        {
            this.certificatePath = str;
        }
        public virtual string getCertificatePath()
        {
            return this.certificatePath;
        }
        /// <summary>
        /// The round trip through an int stores b unchanged.
        /// </summary>
        public virtual void setSecurityOptions(bool b)
        {
            int num = b ? 1 : 0;
            this.securityOptions = num != 0;
        }
        public virtual bool getSecurityOptions()
        {
            return this.securityOptions;
        }
        /// <summary>
        /// The value goes into fipsCompliant. isFIPSCompliant below reads serverFipsCompliant, so
        /// this setter does not change what that method returns.
        /// </summary>
        public virtual void setFIPSCompliant(bool b)
        {
            int num = b ? 1 : 0;
            this.fipsCompliant = num != 0;
        }
        public virtual bool isFIPSCompliant()
        {
            return this.serverFipsCompliant;
        }
        public virtual void setCertStorePassphrase(string str)
        {
            this.certStorePassphrase = str;
        }
        /// <summary>
        /// The provider ID reported here is the callManagerID field.
        /// </summary>
        public virtual int getCTIProviderID()
        {
            return this.callManagerID;
        }
        public virtual string getCallManagerVersion()
        {
            return this.callManagerVersion;
        }
        public CTITraceModule getTraceModule()
        {
            return this.traceModule;
        }
        /// <summary>
        /// Always writes to the error trace, with no enabled check. setPassword passes this
        /// provider to CCMEncryption as its IEncLogger.
        /// </summary>
        public void fatal(string str)
        {
            this.traceModule.errorTrace((new StringBuffer()).append((object)this).append(" Provider.fatal(").append(str).append(")").toString());
        }
        public void info(string str)
        {
            // The guard tests ctiDebugTraceEnabled, but the message is written through
            // ctiImplDebugTrace.
            if (traceModule.ctiDebugTraceEnabled())
                traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" Provider.info(").append(str).append(")").toString());
        }
        public void debug(string str)
        {
            if (traceModule.ctiImplDebugTraceEnabled())
                traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" Provider.debug(").append(str).append(")").toString());
        }
        /// <summary>
        /// Sets every field to a default, then takes timeouts, retry settings and alarm names from
        /// the trace module's CtiClientProperties. A null trace module throws CCNException after
        /// the field defaults and the ID prefix have already been assigned.
        /// </summary>
        [Throws(new string[] {
            "com.calranex.cti.client.CCNException"})]
        public Provider(CTITraceModule ctitm)
        {
            shutdownToken = new Token();
            openToken = new Token();
            ProviderClosed = new SequenceFactory();
            ProviderOpenCompleted = null;
            activeIPAddrMode = true;
            activeIpAddrMode = false;
            addElement = false;
            allowCallMonitoring = null;
            allowCallRecording = new Object();
            callManagerVersion = "";
            certStorePassphrase = null;
            lineCount = 1;
            canOpen = 0;
            pendingRequests = new ArrayList();
            clientHeartbeat = new ArrayList();
            close = false;
            configuredPorts = false;
            contains = true;
            controlAnyDevice = null;
            controlModeBitMap = new ArrayList();
            openCancelled = false;
            createSocket = null;
            ctiDebugTraceEnabled = new ArrayList();
            ctiImplDebug = false;
            ctiImplDebugTrace = 1;
            ctiImplDebugTraceEnabled = 2;
            currentThread = false;
            daysUntilPasswordExpiry = false;
            description = new Object();
            deviceAppPolicy = 0;
            deviceControlFlagBitMask = 0;
            deviceEMLoginStatusChangeNotify = false;
            // Builds the "P<sequence>-" prefix, for example "P7-" for sequence number 7. The same
            // string seeds bMonitorCallParkDNs and callID; setLogin later appends the login to it,
            // and Open copies the result into callID.
            StringBuffer buf = (new StringBuffer()).append("P").append(calledPartyDNInfo.getSequenceNumber()).append("-");
            this.associatedInfoChanged = buf.toString();
            bMonitorCallParkDNs = associatedInfoChanged;
            callID = associatedInfoChanged;
            if (ctitm == null)
                throw new CCNException(-1879048192);
            // traceModule is assigned only when it is still null, so a module already set is kept and the
            // one passed in is ignored.
            if (traceModule == null)
            {
                traceModule = ctitm;
                // The module's trace settings are applied from its own properties before any
                // settings are read from them below.
                traceModule.setTraceSettings(traceModule.getCtiClientProperties());
            }
            CtiClientProperties ccp = traceModule.getCtiClientProperties();
            calledPartyNamePi = ccp.getLinkDownAlarmMnemonic();
            calledPartyPi = ccp.getLinkUpAlarmMnemonic();
            calledPartyUnicodeDisplayName = ccp.getQueueSizeAlarmMnemonic();
            callingParty = ccp.getAlarmParamName();
            traceModule.miscDebugTrace((new StringBuffer()).append((object)this).append(" started preloading classes").toString());
            // PreloadClasses runs during construction, with a trace before and after, so the time
            // it takes shows in the misc debug trace.
            PreloadClasses();
            traceModule.miscDebugTrace((new StringBuffer()).append((object)this).append(" finished preloading classes").toString());
            // The status starts as "UNCONNECTED". setServerName later replaces it with
            // "<name>:UNCONNECTED".
            ProviderInService = "UNCONNECTED";
            periodicWakeupEnabled = ccp.getPeriodicWakeupEnabled();
            periodicWakeupInterval = ccp.getPeriodicWakeupInterval();
            queueStatsEnabled = ccp.getQueueStatsEnabled();
            ProviderAuthenticationInfoEvent = ccp.getQueueSizeThreshold();
            // The retry interval and heartbeat interval are stored as configured, and the trace
            // below reports them in seconds.
            ProviderPickupNotificationRegistrationClosedEvent = ccp.getProviderRetryInterval();
            ReOpen = ccp.getDesiredServerHeartbeatInterval();
            // These three timeouts are configured in seconds and stored in milliseconds. For
            // example, a CTI request timeout of 15 becomes 15000.
            ProviderDeviceConfigurationChanged = ccp.getCtiRequestTimeout() * 1000;
            ProviderDeviceIPAddressChanged = ccp.getCallRedirectResponseTimeout() * 1000;
            ProviderDeviceConfigurationChanged_V2 = ccp.getProviderOpenRequestTimeout() * 1000;
            ProviderOutOfService = ccp.getCMAssignedApplicationID();
            calledPartyName = ccp.getApplicationPriority();
            // canAppControlDevice holds the reopen-attempt count here and is later passed to
            // ProviderRetryThread along with the retry interval.
            canAppControlDevice = ccp.getProviderOpenRetryAttempts();
            connectTimeout = ccp.getJavaSocketConnectTimeout();
            deviceConfigInfo = ccp.getHuntListEnabled();
            // All of these configuration traces are written only when CTI debug tracing is
            // enabled, so the settings are not logged otherwise.
            if (traceModule.ctiDebugTraceEnabled())
            {
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" JVM Field Order is ").append(JVMDiagnosticClass.getSignature()).toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" EventThread wakeups are ").append(!periodicWakeupEnabled ? "disabled" : (new StringBuffer()).append("enabled and set to ").append(periodicWakeupInterval).append(" milliseconds").toString()).toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" EventThread queue statistics are ").append(!queueStatsEnabled ? "disabled" : "enabled").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" EventThread queue size threshold is ").append(ProviderAuthenticationInfoEvent).toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Provider retry interval is set to ").append(ProviderPickupNotificationRegistrationClosedEvent).append(" seconds").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Client desired server heartbeat time is set to ").append(ReOpen).append(" seconds").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" CTI request timeout is set to ").append(ccp.getCtiRequestTimeout()).append(" seconds").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Provider open request timeout is set to ").append(ccp.getProviderOpenRequestTimeout()).append(" seconds").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Provider priority is set to ").append(ccp.getApplicationPriority()).toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Provider Reconnect attempts is set to ").append(canAppControlDevice).toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" JAVA Socket Connect Timeout is set to ").append(connectTimeout).append(" seconds").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Hunt List is ").append(!deviceConfigInfo ? "disabled" : "enabled").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Call Redirect Response Timeout is set to ").append(ccp.getCallRedirectResponseTimeout()).append(" seconds").toString());
                traceModule.ctiDebugTrace((new StringBuffer()).append((object)this).append(" Java vendor ").append(java.lang.System.getProperty("java.vendor")).toString());
            }
        }
        /// <summary>
        /// Each session start replaces openToken with a fresh Token. The argument is ignored.
        /// </summary>
        public virtual void sessionStarted(object obj)
        {
            this.openToken = new Token();
        }
        /// <summary>
        /// Builds a CallHandle from the four ints and looks it up in callMap. Open replaces callMap
        /// with a new CallMap, so lookups only see calls added since the latest Open.
        /// </summary>
        internal Call I(int callId, int field2, int connId, int field4)
        {
            return this.callMap.getCall(new CallHandle(callId, field2, connId, field4));
        }
        /// <summary>
        /// Dispatches incoming messages by type: Response, Event, Heartbeat, or anything else.
        /// Heartbeats and unrecognised messages are only traced and change no state.
        /// </summary>
        public virtual void handleMessage(object obj, Message message)
        {
            // Every incoming message is counted, including responses, heartbeats and unknown
            // messages, but only when timerWorker exists.
            if (this.timerWorker != null)
                this.timerWorker.incrementEventCount();
            if (message is Response)
            {
                if (this.traceModule.protocolDebugTraceEnabled())
                    this.traceModule.protocolDebugTrace((new StringBuffer()).append((object)this).append(" received Response: ").append((object)message).toString());
                // Responses go to the response table and events to dispatchWorker. If the target is null, the message is
                // dropped and only traced.
                if (this.responseTable != null)
                    this.responseTable.handleResponse((Response)message);
                else
                {
                    if (traceModule.protocolDebugTraceEnabled())
                        traceModule.protocolDebugTrace((new StringBuffer()).append((object)this).append(" received Response: Error ! can't handle  resoponse as responseTable is null ").toString());
                }
            }
            else
            {
                if (message is Event)
                {
                    if (traceModule.protocolDebugTraceEnabled())
                        traceModule.protocolDebugTrace((new StringBuffer()).append((object)this).append(" received Event: ").append((object)message).toString());
                    if (this.dispatchWorker != null)
                    {
                        this.dispatchWorker.sendMessage(message);
                    } else
                    {
                        if (traceModule.protocolDebugTraceEnabled())
                            traceModule.protocolDebugTrace((new StringBuffer()).append((object)this).append(" received Event: Error ! can't handle event because eventThread in null").toString());
                    }
                    // Events stop here once they are queued or dropped, so the heartbeat and
                    // unknown-message checks below never see them.
                    return;
                }
                if (message is Heartbeat)
                {
                    if (traceModule.protocolDebugTraceEnabled())
                        traceModule.protocolDebugTrace((new StringBuffer()).append((object)this).append(" received server Heartbeat: ").append((object)message).toString());
                }
                else
                {
                    if (traceModule.protocolDebugTraceEnabled())
                        traceModule.protocolDebugTrace((new StringBuffer()).append((object)this).append(" received unknown message: ").append((object)message).toString());
                }
            }
        }
        /// <summary>
        /// Returns currentServerAddress, which is kept separate from serverName, the comma list
        /// passed to setServerName.
        /// </summary>
        public virtual string getCurrentServerName()
        {
            return this.currentServerAddress;
        }
        public virtual string getServerName()
        {
            return this.serverName;
        }
        public virtual void setServerName(string str)
        {
            // Setting the server name resets the status string to "<name>:UNCONNECTED". It also
            // rebuilds serverAddresses, the node list that Open walks.
            this.serverName = str;
            // For example, "cm1,cm2" makes the status "cm1,cm2:UNCONNECTED" and gives Open two
            // addresses to try.
            this.ProviderInService = (new StringBuffer()).append(str).append(":UNCONNECTED").toString();
            this.serverAddresses = SplitCommaList(str);
        }
        public virtual string getLogin()
        {
            return this.userName;
        }
        /// <summary>
        /// Stores the login and appends it to the "P&lt;sequence&gt;-" prefix. For example, with
        /// prefix "P7-", login "user1" gives "P7-user1", which Open later copies into callID.
        /// </summary>
        public virtual void setLogin(string str)
        {
            this.userName = str;
            this.bMonitorCallParkDNs = (new StringBuffer()).append(associatedInfoChanged).append(str).toString();
        }
        public virtual string getPassword()
        {
            // Returns the string form of securityData, which setPassword fills from
            // CCMEncryption.encryptPassword, not the text the caller passed in.
            return java.lang.Object.instancehelper_toString(this.securityData);
        }
        /// <summary>
        /// A null password is ignored, and so is an encryption failure, which is only traced. In
        /// both cases securityData keeps its previous value.
        /// </summary>
        public virtual void setPassword(string str)
        {
            if (str != null)
            {
                try
                {
                    CCMEncryption ccmencryption = new CCMEncryption((IEncLogger)this);
                    this.securityData = ccmencryption.encryptPassword(str);
                }
                catch (Exception exception)
                {
                    if (traceModule.ctiImplDebugTraceEnabled())
                        traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" Exception in setPassword ").append((object)exception).toString());
                }
            }
        }
        public virtual void setAppInfo(string str)
        {
            // The branch tests whether appinfo was already stored, not the new str. The value is
            // then stored in every case, null included.
            if (ProviderOpenCompleted == null)
            {
                if (traceModule.ctiImplDebugTraceEnabled())
                    traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" application did not set appinfo, creating default").toString());
            }
            else if (traceModule.ctiImplDebugTraceEnabled())
                traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" application supplied appinfo is ").append(str).toString());
            ProviderOpenCompleted = str;
        }
        public virtual void setSSOTicket(string str)
        {
            // A null ticket returns early and leaves any earlier ticket in deviceConfigInfo_V2 in
            // place.
            if (str == null)
            {
                if (traceModule.ctiImplDebugTraceEnabled())
                    traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" application did not set SSO ticket").toString());
                return;
            }
            try
            {
                deviceConfigInfo_V2 = str;
                // Only the ticket's length goes to the trace, not its content.
                if (traceModule.ctiImplDebugTraceEnabled())
                    traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" application set SSO ticket (").append(str.Length).append(" bytes)").toString());
            }
            catch (Exception exception)
            {
                if (traceModule.ctiImplDebugTraceEnabled())
                    traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" Exception in setPassword ").append((object)exception).toString());
            }
        }
        /// <summary>
        /// Synchronized on the provider, so two Open calls cannot run at the same time. Open resets
        /// the call tables, tries each server address in turn, and on success starts a
        /// ProviderRetryThread.
        /// </summary>
        [Throws(new string[] {
            "com.calranex.cti.client.CCNException"})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual void Open(ICCNProviderEvents iccnpe)
        {
            // callID takes the login-derived prefix that setLogin built, so setLogin needs to run
            // before Open for the login to appear in it.
            this.callID = this.bMonitorCallParkDNs;
            if (traceModule.ctiImplDebugTraceEnabled())
            {
                traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" Opening server \"").append(serverName).append("\"").append(" login \"").append(userName).append("\"").toString());
                traceModule.ctiImplDebugTrace((new StringBuffer()).append((object)this).append(" ProviderID = ").append(getProviderID()).toString());
            }
            this.providerEvents = iccnpe;
            // Fresh call tables mean a reopen starts with no call state from an earlier Open.
            this.callMap = new CallMap();
            this.callTable = new Hashtable();
            this.check = new Hashtable();
            // Nodes in serverAddresses are tried in order, and i advances only inside the catch. If serverAddresses is
            // empty, no open is attempted and the code after the loop still runs.
            for (int i = 0; i < serverAddresses.Length; )
            {
                try
                {
                    tryOpen();
                    break;
                }
                catch (CCNException ex)
                {
                    int hresult = ex.getHResult();
                    // The codes in the first group, and the two certificate codes, are rethrown at
                    // once, so no other node is tried. The duplicate-certificate code sets
                    // deviceEMLoginStatusChangeNotify, and the same node is retried.
                    switch (hresult)
                    {
                        case -1932787632:
                        case -1932787616:
                        case -1932787617:
                        case -1932787618:
                        case -1932787504:
                        case -1932787503:
                        case -1932787595:
                        case -1932787628:
                        case -1932787432:
                        case -1932787431:
                        case -1932787427:
                        case -1932787426:
                        case -1932787425:
                        case -1932787403:
                            throw ex;
                        case -1932787496:
                        case -1932787495:
                            if (traceModule.miscDebugTraceEnabled())
                                traceModule.miscDebugTrace((new StringBuffer()).append((object)this).append(" got exception with error CTIERR_CERTIFICATE_COMPROMISED or CTIERR_INVALID_CERTIFICATE_USED ").append("CCNException = ").append((object)ex).toString());
                            throw ex;
                        case -1932787497:
                            if (traceModule.miscDebugTraceEnabled())
                                traceModule.miscDebugTrace((new StringBuffer()).append((object)this).append(" retry-opening at same node, got exception with error CTIERR_DUPLICATE_CERTIFICATE_USED ").append("CCNException = ").append((object)ex).toString());
                            this.deviceEMLoginStatusChangeNotify = true;
                            break;
                    }
                    // Any other failure moves to the next node unless this was the last one;
                    // -1932787515 moves on even from the last node. For example, with two nodes
                    // and an unlisted code on both, i goes from 0 to 1, then the second failure is
                    // rethrown. If the last node fails with -1932787515, i becomes 2, the loop
                    // ends without an exception, and the retry thread still starts.
                    if (-1932787515 == hresult || i != serverAddresses.Length - 1 || deviceEMLoginStatusChangeNotify)
                    {
                        // Once deviceEMLoginStatusChangeNotify is true, i no longer advances, so
                        // later attempts stay on the same node.
                        if (!deviceEMLoginStatusChangeNotify)
                            i++;
                    }
                    else
                        throw ex;
                }
            }
            // activeIPAddrMode starts true in the constructor and is cleared after the first Open
            // loop finishes.
            if (this.activeIPAddrMode)
                this.activeIPAddrMode = false;
            Provider provider = this;
            ProviderRetryThread.xu();
            // The new ProviderRetryThread gets the provider retry interval and the reconnect attempt count read in
            // the constructor. ProviderRetryThread.xu() is called on the type just before it is built.
            provider.monitorWorker = new ProviderRetryThread(this, ProviderPickupNotificationRegistrationClosedEvent, canAppControlDevice);
            // The retry thread starts after the open loop finishes, whether it ended on a
            // successful tryOpen or by running out of nodes.
            monitorWorker.start();
        }
        /// <summary>
        /// These capability queries return stored flags and do not contact the server.
        /// </summary>
        public virtual bool canMonitorParkDNs()
        {
            return calledPartyInfo;
        }
        public virtual bool canModifyCallingParty()
        {
            return devTypeName;
        }
        public virtual bool canRecord()
        {
            return this.deviceConfigChangeBitMap;
        }
        public virtual bool canMonitor()
        {
            return this.deviceConfigChange;
        }
        public virtual bool canSupportIPv6()
        {
            return callingPartyUnicodeDisplayName;
        }
    }
}
