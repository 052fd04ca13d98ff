/*
 * Keeps the provider's park directory numbers and capability flags in step with the server.
 * CtiControllable pages through the server's monitor DN list in batches of 100, closes the
 * enumeration handle in a finally block, and rebuilds callTable as Line objects mapped to their
 * PartitionDN keys. ConfiguredIpAddrMode compares the flags held in altScript with cached fields,
 * sends one capability event when any differ, and closes or rebuilds the park DNs when the
 * park-monitoring flag flips. OpenParkDns stores the observer in lineEvents and opens each line
 * that EnumerateParkDns yields, while registerPickupAlert sends a pickup registration and records
 * the group in pendingRequests.
 */
namespace com.calranex.cti.client.implementation {
    using System;
    using com.calranex.cti.client.implementation;
    using com.calranex.cti.protocol;

    public partial class Provider : java.lang.Object, MessageHandler, ICCNProvider, CallOwner, com.calranex.ccm.security.IEncLogger {
        /// <summary>
        /// A null observer leaves lineEvents unchanged and only traces. Otherwise the observer is
        /// stored before enumeration, so lineEvents is set even when enumeration fails.
        /// </summary>
        virtual public void OpenParkDns(ICCNLineEvents iccnle) {
            if (iccnle != null) {
                // Attempt to create ParkDNs
                java.util.Enumeration _iccnlEnum = null;
                lineEvents = iccnle;

                try {
                    // If enumeration throws, the exception is traced and _iccnlEnum stays null, so
                    // the loop below is skipped and the count reported is zero.
                    _iccnlEnum = EnumerateParkDns();
                }
                catch (Exception except1) {
                    if (traceModule.miscDebugTraceEnabled())
                        traceModule.miscDebugTrace(this + "Exception to enumerateParkDns in OpenParkDns" + except1);
                }

                int opened = 0;

                if (_iccnlEnum != null) {
                    // Open ParkDns if needed
                    while (_iccnlEnum.hasMoreElements()) {
                        // The count rises for every enumerated element, before the null check and
                        // whether or not Open succeeds, so it counts enumerated entries rather
                        // than successful opens.
                        opened++;
                        ICCNLine iccnl = (ICCNLine)_iccnlEnum.nextElement();
                        if (iccnl != null) {
                            try {
                                // A failure on one line is traced and the loop moves on to the
                                // next line, so one failing park DN does not stop the rest; the
                                // "Opened" trace below still runs after a failure.
                                iccnl.Open(iccnle);
                            }
                            catch (Exception except) {
                                if (traceModule.miscDebugTraceEnabled())
                                    traceModule.miscDebugTrace(this + " Exception when opening ParkDN " + iccnl.getName() + ":" + iccnl.getPartition() + " " + except);
                            }
                            if (traceModule.miscDebugTraceEnabled())
                                traceModule.miscDebugTrace(this + "Opened Park DN " + iccnl.getName() + ":" + iccnl.getPartition());
                        }
                    }
                }
                if (traceModule.miscDebugTraceEnabled())
                    traceModule.miscDebugTrace(this + " Park Dn Opened = " + opened);
            }
            else {
                if (traceModule.miscDebugTraceEnabled())
                    traceModule.miscDebugTrace(this + " Ignoring OpenParkDns because of null observer");
            }
        }
        /// <summary>
        /// Sends a pickup notification registration for the two given strings, then remembers the
        /// pair as a CCNPickupGroup.
        /// </summary>
        virtual public void registerPickupAlert(String str1, String str2) {
            ProviderPickupNotificationRegisterRequest providerpickupnotificationregisterrequest = new ProviderPickupNotificationRegisterRequest(getRequestID(), str1, str2);
            int messageRef = sendRequest(providerpickupnotificationregisterrequest);
            // The response class is looked up by name only on the first call and cached in
            // deviceUnregistered; later calls reuse it.
            if (deviceUnregistered == null)
                deviceUnregistered = java.lang.Class.forName("com.calranex.cti.protocol.ProviderPickupNotificationRegisterResponse");
            I(messageRef, deviceUnregistered);

            CCNPickupGroup ccnpg = new CCNPickupGroup(str1, str2);
            // The contains check skips adding a group that pendingRequests already holds, so
            // registering the same pair twice adds at most one entry when the two groups compare
            // equal.
            if (!this.pendingRequests.contains((Object)ccnpg)) this.pendingRequests.addElement(ccnpg);
        }

        /// <summary>
        /// Returns a bit mask of the flags that differ between altScript and the cached fields: 16
        /// control any device, 32 calling-party modification, 64 park DN monitoring, 128 recording,
        /// 256 monitoring, 512 IPv6, 1024 auto pickup. Zero means no flag changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int ConfiguredIpAddrMode() {
            // Both are fields reset on every call, so they describe only the difference found by
            // this call.
            deviceAppPolicy = 0;
            canOpen = 0;

            // Each bit must be computed before the cached fields are overwritten below, since
            // after the copy every comparison would be equal. Example: if only monitorParkDN went
            // from false to true, the result is 64.
            deviceAppPolicy |= (altScript.controlAnyDevice == append ? 0 : 16);
            deviceAppPolicy |= (altScript.modifyCallingParty == devTypeName ? 0 : 32);
            deviceAppPolicy |= (altScript.monitorParkDN == calledPartyInfo ? 0 : 64);
            deviceAppPolicy |= (altScript.allowCallRecording == deviceConfigChangeBitMap ? 0 : 128);
            deviceAppPolicy |= (altScript.allowCallMonitoring == deviceConfigChange ? 0 : 256);
            deviceAppPolicy |= (altScript.canSupportIPv6 == callingPartyUnicodeDisplayName ? 0 : 512);
            deviceAppPolicy |= (altScript.canAutoPickup == clear ? 0 : 1024);
            // XOR leaves set exactly the capability bits that changed; for example an old mask of
            // 0b0101 and a new one of 0b0110 give 0b0011.
            canOpen = altScript.providerCapabilityMask ^ providerCapabilityMask;

            // A change in either the flag bits or the capability mask triggers one update and one
            // event; with no change nothing is copied or sent.
            if (deviceAppPolicy != 0 || canOpen != 0) {
                append = altScript.controlAnyDevice;
                devTypeName = altScript.modifyCallingParty;
                calledPartyInfo = altScript.monitorParkDN;
                deviceConfigChangeBitMap = altScript.allowCallRecording;
                deviceConfigChange = altScript.allowCallMonitoring;
                callingPartyUnicodeDisplayName = altScript.canSupportIPv6;
                clear = altScript.canAutoPickup;
                providerCapabilityMask = altScript.providerCapabilityMask;
                // The event carries the change bits, the new flag values, the changed-mask bits
                // held in canOpen and the full new mask.
                ProviderCapability providerCapability = new ProviderCapability(
                    deviceAppPolicy,
                    append, calledPartyInfo, devTypeName, deviceConfigChangeBitMap, deviceConfigChange, callingPartyUnicodeDisplayName, canOpen, providerCapabilityMask, clear);

                //Updates the to app space
                fireProviderCapabilityChangedToApp(providerCapability);
            }
            // These traces run after the update, so they report the new values whether or not
            // anything changed.
            if (traceModule.protocolDebugTraceEnabled()) {
                traceModule.protocolDebugTrace(this + " SuperproviderPriviledge: can control any device = " + java.lang.String.valueOf(append));
                traceModule.protocolDebugTrace(this + " MonitorParkDN:  can Park = " + java.lang.String.valueOf(calledPartyInfo));
                traceModule.protocolDebugTrace(this + " CallingPartyModification: can Modify CgPn = " + java.lang.String.valueOf(devTypeName));
                traceModule.protocolDebugTrace(this + " CanRecord = " + java.lang.String.valueOf(deviceConfigChangeBitMap));
                traceModule.protocolDebugTrace(this + " CanMonitor= " + java.lang.String.valueOf(deviceConfigChange));
                traceModule.protocolDebugTrace(this + " CanSupportIPv6= " + java.lang.String.valueOf(callingPartyUnicodeDisplayName));
                traceModule.protocolDebugTrace(this + " CanSupportConnectedTransferConference= " + java.lang.String.valueOf(canSupportConnectedTransferConference()));
                traceModule.protocolDebugTrace(this + " CanObserveTerminalsWithRollOverMode= " + java.lang.String.valueOf(canObserveTerminalsWithRollOverMode()));
                traceModule.protocolDebugTrace(this + " CanAutoPickup= " + java.lang.String.valueOf(clear));
            }
            if ((deviceAppPolicy & 16) != 0) {
                if (traceModule.protocolDebugTraceEnabled())
                    traceModule.protocolDebugTrace(this + "  : Can control any device privilege Changed");
            }
            if ((deviceAppPolicy & 32) != 0) {
                if (traceModule.protocolDebugTraceEnabled())
                    traceModule.protocolDebugTrace(this + " Calling Party Modification priviledge Changed");
            }
            if ((deviceAppPolicy & 64) != 0) {
                if (traceModule.protocolDebugTraceEnabled())
                    traceModule.protocolDebugTrace(this + " Monitor Park DN priviledge Changed");
                // Turning park monitoring off closes the park DNs; turning it on rebuilds them
                // from the server through CtiControllable.
                if (!calledPartyInfo) {
                    CloseParkDns();
                } else {
                    try {
                        // Any exception from the rebuild is traced here and not rethrown, so the
                        // method still returns its change mask.
                        CtiControllable();
                    }
                    /** generic catch block added to handle Runtime excptions also,
                         like NullPointerException, might get hatched due to network issues */
                    catch (Exception except) {
                        if (traceModule.protocolDebugTraceEnabled())
                            traceModule.protocolDebugTrace(this + " Received ProviderUserChangeNotifyEvent :  caught Exception while creating parkDN" + except);
                    }
                }
            }
            if ((deviceAppPolicy & 128) != 0) {
                if (traceModule.protocolDebugTraceEnabled())
                    traceModule.protocolDebugTrace(this + " Recording priviledge Changed");
            }
            if ((deviceAppPolicy & 256) != 0) {
                if (traceModule.protocolDebugTraceEnabled())
                    traceModule.protocolDebugTrace(this + " Monitoring priviledge Changed");
            }
            if ((deviceAppPolicy & 512) != 0) {
                if (traceModule.protocolDebugTraceEnabled())
                    traceModule.protocolDebugTrace(this + " IPv6 Support priviledge Changed");
            }
            // Bit 1024 has no trace branch above but is still part of the returned mask.
            return deviceAppPolicy;
        }

        /// <summary>
        /// Replaces callTable with one Line per park DN the server reports. callTable is cleared
        /// first, so if any request throws, the table is left empty and the exception propagates to
        /// the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CtiControllable() {
            // Current Park DNs on CallManager
            java.util.Hashtable h = new java.util.Hashtable();

            // Empty Park DN list before enumerating
            callTable.clear();

            // The argument 0 and the returned monitorDNenumerationHandle set up a server-side
            // enumeration that the fetch and close requests below refer to.
            ProviderGetMonitorDNInfoRequest providergetmonitordninforequest = new ProviderGetMonitorDNInfoRequest(getRequestID(), 0);
            int infoRef = sendRequest(providergetmonitordninforequest);
            if (deviceInfoDynamic == null)
                deviceInfoDynamic = java.lang.Class.forName("com.calranex.cti.protocol.ProviderGetMonitorDNInfoResponse");
            ProviderGetMonitorDNInfoResponse pinfor = (ProviderGetMonitorDNInfoResponse)I(infoRef, deviceInfoDynamic);

            try {
                GetMonitorDNFetchResponse response;
                do {
                    // Each fetch passes 100 as the batch size and the loop repeats while the
                    // response sets more; for example 250 entries returned as 100, 100 and 50
                    // would take three passes.
                    GetMonitorDNFetchRequest getmonitordnfetchrequest = new GetMonitorDNFetchRequest(getRequestID(), pinfor.monitorDNenumerationHandle, 100);

                    int fetchRef = sendRequest(getmonitordnfetchrequest);
                    if (deviceInfoStatic == null)
                        deviceInfoStatic = java.lang.Class.forName("com.calranex.cti.protocol.GetMonitorDNFetchResponse");
                    response = (GetMonitorDNFetchResponse)I(fetchRef, deviceInfoStatic);

                    // A fetch with null dninfo adds nothing, but the loop still follows
                    // response.more.
                    if (response.dninfo != null) {
                        if (traceModule.miscDebugTraceEnabled()) {
                            traceModule.miscDebugTrace(this + " creating Park DNs =" + response.dninfo.Length);
                            for (int _i = 0; _i < response.dninfo.Length; _i++) {
                                traceModule.miscDebugTrace(this + "ParkDn =" + response.dninfo[_i].name);
                            }
                        }
                        for (int _idx = 0; _idx < response.dninfo.Length; _idx++) {
                            // Save current ParkDNs on CM for later comparison
                            DNInfo _dnInfo = (DNInfo)response.dninfo[_idx];
                            com.calranex.cti.util.PartitionDN _pDN = new com.calranex.cti.util.PartitionDN(_dnInfo.name, _dnInfo.partition);
                            // Keying by name and partition means an entry whose key equals an
                            // earlier one replaces it, so each distinct PartitionDN yields exactly
                            // one Line.
                            h.put(_pDN, _dnInfo);
                        }
                    }
                    else {
                        if (traceModule.miscDebugTraceEnabled())
                            traceModule.miscDebugTrace(this + " No Park DNs Created");
                    }
                }
                while (response.more);

            }
            finally {
                // Close the enumeration so CallManager
                // does not leak this resource
                GetMonitorDNCloseRequest getmonitordnclose = new GetMonitorDNCloseRequest(getRequestID(), pinfor.monitorDNenumerationHandle);
                // The close runs in finally, so the handle is released even when a fetch or cast
                // throws.
                int closeRef = sendRequest(getmonitordnclose);
                if (deviceName == null)
                    deviceName = java.lang.Class.forName("com.calranex.cti.protocol.GetMonitorDNCloseResponse");
                I(closeRef, deviceName);
            }
            // Seek ParkDNs which need to be created
            java.util.Enumeration _enum = h.keys();
            com.calranex.cti.util.PartitionDN origPDN;
            string _uDN;
            string _uPartition;
            Line _newParkDN;

            // All park DN Lines built in this pass share this one Device, which is created anew on
            // each rebuild.
            Device _defaultDevice = new Device(this, "CtiParkDevice", 0, false, false);

            while (_enum.hasMoreElements()) {
                origPDN = (com.calranex.cti.util.PartitionDN)_enum.nextElement();

                _uDN = ((com.calranex.cti.util.PartitionDN)origPDN).getDN();
                _uPartition = ((com.calranex.cti.util.PartitionDN)origPDN).getPartition();

                _newParkDN = new Line(
                    this,
                    _defaultDevice,
                    _uDN,
                    _uPartition,
                    false, /* Not a real CCNDevice, but a ParkDN*/
                    true   /* Is a Park DN*/
                );

                // callTable maps each new Line back to its PartitionDN key.
                callTable.put(_newParkDN, origPDN);
            }
        }
    }
}
