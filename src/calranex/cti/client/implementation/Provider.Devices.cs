/*
 * Keeps the provider's device map and line map in step with device information from the server,
 * and sends the device acquire and de-acquire requests. Incoming device data goes through
 * updateDevicesAndLines, which either updates an existing Device or creates and registers one
 * through DNDOption. Device names recorded in copyInto are what refreshDeviceMap later compares
 * the map against. Removal always goes through DeviceAdded, which drops a device and its lines
 * only once its control flag is 0, so callers zero the flag first. sessionEnded and
 * FeatureActivated reset the shared state (clientHeartbeat, callTable, flags) when the connection
 * or the provider goes out of service.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client.implementation {

	public partial class Provider : java.lang.Object, MessageHandler, ICCNProvider, CallOwner, com.calranex.ccm.security.IEncLogger {

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.calranex.cti.client.CCNException" })]
		internal object I(int sequenceNumber, Class responseClass) {
			// Passes ProviderDeviceConfigurationChanged as the third argument to ReceiveResponse
			// and returns whatever response object comes back. CCNException is declared for the
			// caller.
			return ReceiveResponse(sequenceNumber, responseClass, ProviderDeviceConfigurationChanged);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void refreshDeviceMap() {
			// Works in two passes. First it collects stale devices from a snapshot of deviceMap,
			// then it tears them down. The snapshot keeps the scan independent of the removals
			// that DeviceAdded makes in the second pass.
			com.calranex.cti.util.ArrayList removedDevices = new com.calranex.cti.util.ArrayList();
			int previousCount = deviceMap.size();
			int currentCount = copyInto.size();
			com.calranex.cti.util.ArrayList devices = new com.calranex.cti.util.ArrayList(deviceMap.elements());
			while (true) {
				if (devices.size() > 0) {
					Device device = (Device)devices.firstElement();
					// A device is stale when its name is missing from copyInto and it was not
					// created dynamically. Dynamically created devices are never removed here.
					if (!copyInto.contains(device.getName()) && !device.isCreatedDynamically()) {
						removedDevices.addElement(device);
					}
					devices.removeElement(device);
					continue;
				}
				int removedCount = removedDevices.size();
				com.calranex.cti.util.Iterator iterator = removedDevices.elements();
				while (true) {
					if (!iterator.hasMoreElements()) {
						break;
					}
					Device removed = (Device)iterator.nextElement();
					// Z(false) is called only when the value-1 bit of the control flag is set. For
					// example, a flag of 3 triggers it and a flag of 2 does not.
					if ((removed.getDeviceControlFlag() & 1) == 1) {
						removed.Z(false);
					}
					// Zeroing the flag has to come before DeviceAdded, because DeviceAdded removes
					// only devices whose control flag is 0.
					removed.setDeviceControlFlag(0);
					removed.I((com.calranex.cti.protocol.LineInfo[])null, false);
					DeviceAdded(removed.getName(), true, removed.getDeviceControlFlag(), 0);
				}
				if (traceModule.ctiDebugTraceEnabled()) {
					// For example, 10 devices in the map, 8 names in copyInto and 3 stale devices
					// trace as previous=10 current=8 removed=3.
					traceModule.ctiDebugTrace(((object)this).ToString() + " updating device map:" + " previous=" + previousCount + " current=" + currentCount + " removed=" + removedCount);
				}
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void handleSuperProviderRemoval() {
			// Enumerates deviceMap directly, without a snapshot.
			Enumeration devices = deviceMap.elements();
			if (traceModule.protocolDebugTraceEnabled()) {
				traceModule.protocolDebugTrace(((object)this).ToString() + " HandleSuperProviderRemoval");
			}
			while (true) {
				if (!devices.hasMoreElements()) {
					break;
				}
				Device device = (Device)devices.nextElement();
				if (device != null) {
					// Each failure is caught per device, so one failing removal does not stop the
					// loop. A mapping that yields null is rethrown unchanged.
					try {
						if (device.isCreatedDynamically()) {
							if (traceModule.protocolDebugTraceEnabled()) {
								traceModule.protocolDebugTrace(((object)this).ToString() + " Removing CanControlAnyDevice " + " Device :" + ((object)device).ToString());
							}
							SuperProvRemoveDevice(device.getName());
						}
					}
					catch (System.Exception e) {
						java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
						if (ex == null) {
							throw;
						}
						if (traceModule.miscDebugTraceEnabled()) {
							traceModule.miscDebugTrace(((object)this).ToString() + " Exception in Removinfg Device = " + ex + device.getName());
						}
					}
				}
			}
		}

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FeatureActivationUnRegistered() {
			// Holds the shared-line lock object from getSharedlineLock for the whole reopen pass.
			lock (getSharedlineLock()) {
				if (deviceMap.isEmpty() && traceModule.ctiImplDebugTraceEnabled()) {
					traceModule.ctiDebugTrace(((object)this).ToString() + " no devices in map to reopen");
				}
				Enumeration devices = null;
				try {
					devices = EnumerateDevices();
				}
				catch (CCNException e) {
					CCNException ex = ByteCodeHelper.MapException<CCNException>(e, ByteCodeHelper.MapFlags.NoRemapping);
					if (traceModule.ctiImplDebugTraceEnabled()) {
						traceModule.ctiDebugTrace(((object)this).ToString() + " Exception trying to enumerate devices " + ex);
					}
				}
				// When enumeration threw, devices stays null and nothing is reopened.
				if (devices == null) {
					return;
				}
				while (true) {
					if (!devices.hasMoreElements()) {
						break;
					}
					Device device = (Device)devices.nextElement();
					if (traceModule.ctiImplDebugTraceEnabled()) {
						traceModule.ctiDebugTrace(((object)this).ToString() + " reopening device " + device);
					}
					try {
						// A dynamically created device is acquired again before ReOpen. If the
						// acquire request throws, ReOpen is skipped for that device and the loop
						// moves on to the next one.
						if (device.isCreatedDynamically()) {
							if (traceModule.ctiImplDebugTraceEnabled()) {
								traceModule.ctiDebugTrace(((object)this).ToString() + " re-Acquiring the device " + device);
							}
							DeviceRegistered(device.getName());
						}
						device.ReOpen();
					}
					catch (CCNException e) {
						CCNException ex = ByteCodeHelper.MapException<CCNException>(e, ByteCodeHelper.MapFlags.NoRemapping);
						if (traceModule.ctiImplDebugTraceEnabled()) {
							traceModule.ctiDebugTrace(((object)this).ToString() + " failure while reopening device " + device);
						}
						logApplicationException(ex);
					}
					catch (System.Exception e) {
						java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
						if (ex == null) {
							throw;
						}
						if (traceModule.ctiImplDebugTraceEnabled()) {
							traceModule.ctiDebugTrace(((object)this).ToString() + " caught exception " + ex + "while reopening device " + device);
						}
						logApplicationException(ex);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void sessionEnded(object obj) {
			// Clearing activeIpAddrMode makes any later Z(Request) call throw
			// OutOfServiceException. The flags and clientHeartbeat are reset on every call,
			// whatever openToken.take() returns.
			activeIpAddrMode = false;
			addElement = false;
			clientHeartbeat.removeAllElements();
			// The out-of-service steps run only when openToken.take() returns true.
			if (openToken.take()) {
				// The response table is told that the stream ended before the connection is
				// released. A null responseTable is skipped.
				if (responseTable != null) {
					responseTable.streamTerminated();
				}
				ReleaseConnection();
				traceModule.sendErrorAlarm(calledPartyNamePi, callingParty, ProviderOpenCompleted);
				if (monitorWorker != null) {
					monitorWorker.startRetrying();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void fireProviderCapabilityChangedToApp(ProviderCapability pc) {
			providerEvents.providerCapabilityChanged(pc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CloseParkDns() {
			// Clears lineEvents before any park DN is closed.
			lineEvents = null;
			Enumeration parkDns = null;
			try {
				parkDns = EnumerateParkDns();
			}
			catch (System.Exception e) {
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
				if (ex == null) {
					throw;
				}
				if (traceModule.miscDebugTraceEnabled()) {
					traceModule.miscDebugTrace(((object)this).ToString() + "Exception to enumerateParkDns in CloseParkDns " + ex);
				}
			}
			if (parkDns != null) {
				while (true) {
					if (parkDns.hasMoreElements()) {
						ICCNLine parkDn = (ICCNLine)parkDns.nextElement();
						if (parkDn != null) {
							// A failing Close is only traced. The "Park Dn Closed" trace that
							// follows is written even after such a failure.
							try {
								parkDn.Close();
							}
							catch (System.Exception e) {
								java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
								if (ex == null) {
									throw;
								}
								if (traceModule.miscDebugTraceEnabled()) {
									traceModule.miscDebugTrace(((object)this).ToString() + " Exception when closing ParkDN " + ex + parkDn.getName() + ":" + parkDn.getPartition());
								}
							}
							if (traceModule.miscDebugTraceEnabled()) {
								traceModule.miscDebugTrace(((object)this).ToString() + " Park Dn Closed = " + parkDn.getName() + ":" + parkDn.getPartition());
							}
						}
						continue;
					}
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.calranex.cti.client.CCNException" })]
		public virtual Enumeration EnumerateParkDns() {
			// The park DN lines are the keys of callTable, so a null table means the provider is
			// out of service.
			if (callTable == null) {
				throw new OutOfServiceException();
			}
			Enumeration parkDns = callTable.keys();
			return parkDns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ICCNDevice DeviceAdded(string deviceName, bool registered, int controlFlag, int cause) {
			// Despite its name, this method removes a device. It acts only when the device exists
			// and its control flag is 0; otherwise nothing changes. It returns the looked-up
			// device, or null when the name is unknown.
			Device device = deviceMap.getDevice(deviceName);
			if (device != null && device.getDeviceControlFlag() == 0) {
				deviceMap.removeDevice(device);
				// Iterates a clone of the device's line table to take each line out of lineMap.
				// Only the clone is cleared, so the device's own table is left as it was.
				Hashtable lines = (Hashtable)device.GetLines().clone();
				Enumeration lineEnum = lines.elements();
				while (true) {
					if (lineEnum.hasMoreElements()) {
						Line line = (Line)lineEnum.nextElement();
						lineMap.removeLine(line);
						continue;
					}
					lines.clear();
					providerEvents.DeviceRemoved(device, cause);
					break;
				}
			}
			return device;
		}

		public int getProviderCapabilityBitmask() {
			return providerCapabilityMask;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "java.lang.Exception" })]
		private Device DNDOption(com.calranex.cti.protocol.DeviceInfo deviceInfo, com.calranex.cti.protocol.LineInfo[] lineInfos, bool registered, int controlFlag, int cause, bool lineUpdate) {
			// Creates and registers the device when the name is unknown; otherwise it hands the
			// line data to the existing device.
			Device device = deviceMap.getDevice(deviceInfo.name);
			if (device == null) {
				try {
					bool specialType = false;
					// Types 72, 73 and 503 set specialType to true, and every other type leaves it
					// false.
					switch (deviceInfo.type) {
						case 72:
						case 73:
						case 503:
							specialType = true;
							break;
					}
					Device.wc();
					device = new Device(this, deviceInfo.name, deviceInfo.type, specialType, ProviderOutOfService, deviceInfo.locale, deviceInfo.isRestricted, deviceInfo.protocol, deviceInfo.altScript, deviceInfo.dndOption, deviceInfo.roleOverMode, deviceInfo.ipAddressingMode, deviceInfo.supportsFeature, deviceInfo.isVisitingDevice, controlFlag, lineInfos, lineUpdate);
				}
				catch (System.Exception e) {
					// A construction failure is traced and the device is left out. The method then
					// returns null, and no DeviceAdded event is fired.
					java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
					if (ex == null) {
						throw;
					}
					if (traceModule.ctiDebugTraceEnabled()) {
						traceModule.ctiDebugTrace(((object)this).ToString() + " couldn't create device \"" + deviceInfo.name + "\", will omit it from Provider: " + ex.getMessage());
					}
				}
				// The device goes into deviceMap before the DeviceAdded event is fired.
				if (device != null) {
					deviceMap.addDevice(device);
					providerEvents.DeviceAdded(device, cause);
				}
			}
			else {
				device.I(lineInfos, lineUpdate);
			}
			return device;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.calranex.cti.client.CCNException" })]
		private void DeviceOpenedTerminal(string deviceName) {
			com.calranex.cti.protocol.ProviderDeviceDeAcquireRequest.byu();
			int sequenceNumber = sendRequest(new com.calranex.cti.protocol.ProviderDeviceDeAcquireRequest(getRequestID(), deviceName));
			Class responseClass;
			// The response Class is looked up by name once and cached in the deviceRestricted
			// field for later calls.
			if (deviceRestricted == null) {
				responseClass = classForName("com.calranex.cti.protocol.ProviderDeviceDeAcquireResponse");
				deviceRestricted = responseClass;
			}
			else {
				responseClass = deviceRestricted;
			}
			I(sequenceNumber, responseClass);
		}

		public virtual bool canControlAnyDevice() {
			return append;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.calranex.cti.client.CCNException" })]
		private void DeviceRegistered(string deviceName) {
			com.calranex.cti.protocol.ProviderDeviceAcquireRequest.bxq();
			// Sends an acquire request for the named device. FeatureActivationUnRegistered uses it
			// to re-acquire dynamically created devices.
			int sequenceNumber = sendRequest(new com.calranex.cti.protocol.ProviderDeviceAcquireRequest(getRequestID(), deviceName));
			Class responseClass;
			// Caches the acquire response Class in the deviceType field after the first lookup by
			// name.
			if (deviceType == null) {
				responseClass = classForName("com.calranex.cti.protocol.ProviderDeviceAcquireResponse");
				deviceType = responseClass;
			}
			else {
				responseClass = deviceType;
			}
			I(sequenceNumber, responseClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.calranex.cti.client.CCNException" })]
		public virtual Enumeration EnumerateDevices() {
			// Returns a live enumeration over deviceMap, not a copy.
			return deviceMap.elements();
		}

		public virtual object getSharedlineLock() {
			// The description field serves as the lock object for shared-line work.
			return description;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private CCNRemoteDestinationInfo[] Open(com.calranex.cti.protocol.RemoteDestinationInfo[] destinations) {
			CCNRemoteDestinationInfo[] result = null;
			// A null or empty input gives null, not an empty array. Otherwise the output has the
			// same length and order as the input, so 2 destinations give a 2-element array with
			// index 0 from destinations[0].
			if (destinations != null && destinations.Length > 0) {
				result = new CCNRemoteDestinationInfo[destinations.Length];
				for (int index = 0; index < destinations.Length; index++) {
					result[index] = new CCNRemoteDestinationInfo(destinations[index].remoteDestinationName.unicodedisplayName, destinations[index].remoteDestinationNumber, destinations[index].isActiveRD);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.calranex.cti.client.CCNException" })]
		internal void Z(com.calranex.cti.protocol.Request request) {
			// Fails at once when the provider is shut down or when sessionEnded has cleared
			// activeIpAddrMode.
			if (isShutDown || !activeIpAddrMode) {
				throw new OutOfServiceException();
			}
			try {
				// The response for this sequence number is marked as ignored before sending, so
				// the caller never waits for a reply.
				responseTable.ignoreResponse(request.sequenceNumber);
				SendMessage((com.calranex.cti.protocol.Message)request);
			}
			catch (System.Exception e) {
				// Any send failure goes through ThrowableHandler.check. It is then rethrown as
				// OutOfServiceException carrying the original exception's text.
				System.Exception ex = ByteCodeHelper.MapException<System.Exception>(e, ByteCodeHelper.MapFlags.None);
				com.calranex.cti.util.ThrowableHandler.check(toString(), ex, traceModule.error);
				string message = java.lang.Throwable.instancehelper_toString(ex);
				throw new OutOfServiceException(message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ICCNDevice DeviceActivated(com.calranex.cti.protocol.DeviceInfo deviceInfo, bool registered, int controlFlag, int cause) {
			// Forwards to DeviceAdded by name, so the device is removed when its control flag is
			// 0.
			return DeviceAdded(deviceInfo.name, registered, controlFlag, cause);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private void GetLine(Device device, com.calranex.cti.protocol.DeviceUnregisteredEvent unregisteredEvent) {
			if (device != null) {
				device.B(false);
			}
			// The observer registration message is queued on eventWorker even when device is null;
			// only the B(false) call is skipped.
			DeviceObserverRegistration message = new DeviceObserverRegistration(this, device, providerEvents, unregisteredEvent);
			eventWorker.sendMessage(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private void GetLines(com.calranex.cti.protocol.DeviceUnregisteredEvent unregisteredEvent) {
			// Adds an event only once. The list is cleared again in sessionEnded and
			// FeatureActivated.
			if (!clientHeartbeat.contains(unregisteredEvent)) {
				clientHeartbeat.addElement(unregisteredEvent);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public com.calranex.cti.protocol.DeviceInfo createDeviceInfo(com.calranex.cti.protocol.ProviderEvent pe) {
			com.calranex.cti.protocol.DeviceInfo info = new com.calranex.cti.protocol.DeviceInfo();
			// DeviceRegisteredEventWithLineInfo is checked first. That branch fills no type,
			// deviceID, devTypeName, supportsFeature or isVisitingDevice, so those fields keep the
			// defaults of a new DeviceInfo. Any other event type returns a DeviceInfo with every
			// field at its default.
			if (pe is com.calranex.cti.protocol.DeviceRegisteredEventWithLineInfo) {
				com.calranex.cti.protocol.DeviceRegisteredEventWithLineInfo registeredEvent = (com.calranex.cti.protocol.DeviceRegisteredEventWithLineInfo)pe;
				info.name = registeredEvent.deviceName;
				info.locale = registeredEvent.deviceInfoDynamic.locale;
				info.protocol = registeredEvent.protocol;
				info.isRestricted = registeredEvent.deviceInfoDynamic.deviceRestricted;
				info.altScript = registeredEvent.deviceInfoDynamic.altScript;
				info.dndOption = registeredEvent.deviceInfoDynamic.DNDOption;
				info.roleOverMode = registeredEvent.deviceInfoDynamic.outboundCallRollOverMode;
				info.isBIBEnabled = registeredEvent.deviceInfoDynamic.BIBEnabled;
				info.ipAddressingMode = registeredEvent.deviceInfoDynamic.ConfiguredIpAddrMode;
			}
			else if (pe is com.calranex.cti.protocol.DeviceLineInfoEvent) {
				com.calranex.cti.protocol.DeviceLineInfoEvent lineInfoEvent = (com.calranex.cti.protocol.DeviceLineInfoEvent)pe;
				info.name = lineInfoEvent.deviceName;
				info.type = lineInfoEvent.deviceInfoStatic.deviceType;
				info.deviceID = lineInfoEvent.deviceInfoStatic.deviceId;
				info.locale = lineInfoEvent.deviceInfoDynamic.locale;
				info.protocol = lineInfoEvent.deviceInfoStatic.protocol;
				info.isRestricted = lineInfoEvent.deviceInfoDynamic.deviceRestricted;
				info.altScript = lineInfoEvent.deviceInfoDynamic.altScript;
				info.devTypeName = lineInfoEvent.deviceInfoStatic.deviceTypeName;
				info.dndOption = lineInfoEvent.deviceInfoDynamic.DNDOption;
				info.roleOverMode = lineInfoEvent.deviceInfoDynamic.outboundCallRollOverMode;
				info.isBIBEnabled = lineInfoEvent.deviceInfoDynamic.BIBEnabled;
				info.ipAddressingMode = lineInfoEvent.deviceInfoDynamic.ConfiguredIpAddrMode;
				info.supportsFeature = lineInfoEvent.deviceInfoStatic.specialDeviceCapabilities;
				info.isVisitingDevice = lineInfoEvent.deviceInfoStatic.visitingDevice;
			}
			return info;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private void DeviceRestricted(Device device, int cause) {
			// Passes the device and cause straight to providerEvents.DeviceRemoved.
			providerEvents.DeviceRemoved(device, cause);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private void EMStatus(Device device, int cause) {
			// Passes the device and cause straight to providerEvents.DeviceAdded.
			providerEvents.DeviceAdded(device, cause);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private void EnumerateDevices(Device device, int cause) {
			// Passes the device and cause straight to providerEvents.DeviceOpenedTerminal.
			providerEvents.DeviceOpenedTerminal(device, cause);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.calranex.cti.client.CCNException" })]
		public void updateDevicesAndLines(com.calranex.cti.protocol.DeviceInfo di, com.calranex.cti.protocol.LineInfo[] liarr, bool b1, int i1, int i2, bool b2) {
			com.calranex.cti.util.ArrayList changedDevices = new com.calranex.cti.util.ArrayList();
			Device device;
			if (configuredPorts) {
				// Recording the name in copyInto keeps refreshDeviceMap from treating this device
				// as stale later.
				if (!copyInto.contains(di.name)) {
					copyInto.addElement(di.name);
				}
				device = deviceMap.getDevice(di.name);
				if (device != null) {
					// Only devices of type 72 or 73 whose IP addressing mode changed are reported
					// in the configuration-changed event at the end.
					if (device.getIPAddressingMode() != di.ipAddressingMode) {
						switch (device.getType()) {
							case 72:
							case 73:
								changedDevices.addElement(device);
								break;
						}
					}
					device.setIPAddressingMode(di.ipAddressingMode);
					// Compares whether the app could control the device under its current stored
					// state with whether it can under the incoming data. The current check uses
					// the mask XORed with canOpen; for example, a mask of 6 with canOpen 2 gives
					// 4. The comparison must happen before the setters below overwrite the stored
					// values.
					if (device.canAppControlDevice(canOpen ^ getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), device.isRestricted()) != device.canAppControlDevice(getProviderCapabilityBitmask(), di.supportsFeature, di.roleOverMode, di.isRestricted)) {
						int cause = -1932787502;
						// The cause keeps its initial value when the restriction flag changed. It
						// switches to the second value only when control still differs once
						// restriction is ignored on both sides.
						if (device.isRestricted() != di.isRestricted) {
							cause = -1932787502;
						}
						else if (device.canAppControlDevice(canOpen ^ getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), false) != device.canAppControlDevice(getProviderCapabilityBitmask(), di.supportsFeature, di.roleOverMode, false)) {
							cause = -1932787472;
						}
						// When the new data forbids control, reopen is disabled and
						// DeviceRestricted is fired. Otherwise DeviceActivated is fired.
						if (!device.canAppControlDevice(getProviderCapabilityBitmask(), di.supportsFeature, di.roleOverMode, di.isRestricted)) {
							device.disableReOpen();
							providerEvents.DeviceRestricted(device, cause);
						}
						else {
							providerEvents.DeviceActivated(device);
						}
					}
					// The incoming values are stored only after the comparison, so the next update
					// compares against this call's data.
					device.C(di.isRestricted);
					device.I(di.roleOverMode);
					device.setSupportsFeature(di.supportsFeature);
					device.setDeviceControlFlag(i1);
					device.I(liarr, b2);
				}
				else {
					try {
						device = DNDOption(di, liarr, b1, i1, i2, b2);
						// Z(true) is called on a newly created device only when the value-1 bit of
						// i1 is set. For example, i1 = 5 triggers it and i1 = 4 does not.
						if (device != null && (i1 & 1) == 1) {
							device.Z(true);
						}
					}
					catch (System.Exception e) {
						java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
						if (ex == null) {
							throw;
						}
						if (traceModule.ctiDebugTraceEnabled()) {
							traceModule.ctiDebugTrace(((object)this).ToString() + " Exception in updateDevicesAndLines" + ex);
						}
					}
				}
				if (!changedDevices.isEmpty()) {
					// Copies the collected devices into an array, so listeners get one event
					// holding every changed device.
					Device[] changed = new Device[changedDevices.size()];
					changedDevices.copyInto(changed);
					providerEvents.ProviderDeviceConfigurationChanged(changed);
				}
			}
			else {
				try {
					// Without configuredPorts, names are not recorded in copyInto and no change
					// comparison is made. DNDOption alone creates the device or updates an
					// existing one.
					device = DNDOption(di, liarr, b1, i1, i2, b2);
					if (device != null && (i1 & 1) == 1) {
						device.Z(true);
					}
				}
				catch (System.Exception e) {
					java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
					if (ex == null) {
						throw;
					}
					if (traceModule.ctiDebugTraceEnabled()) {
						traceModule.ctiDebugTrace(((object)this).ToString() + " Exception in updateDevicesAndLines" + ex);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private void FeatureActivated() {
			try {
				addElement = false;
				// A CCNException anywhere in this loop stops Z(257) for the remaining devices. The
				// map traces, the clearing and the out-of-service event below still run.
				Enumeration devices = EnumerateDevices();
				if (devices != null) {
					while (true) {
						if (devices.hasMoreElements()) {
							Device device = (Device)devices.nextElement();
							device.Z(257);
							continue;
						}
						break;
					}
				}
			}
			catch (CCNException e) {
				CCNException ex = ByteCodeHelper.MapException<CCNException>(e, ByteCodeHelper.MapFlags.NoRemapping);
				if (traceModule.ctiImplDebugTraceEnabled()) {
					traceModule.ctiImplDebugTrace(((object)this).ToString() + " Exception in handle provider out of service " + ex);
				}
			}
			if (traceModule.ctiImplDebugTraceEnabled()) {
				traceModule.ctiImplDebugTrace(((object)this).ToString() + " deviceMap is empty? -" + java.lang.String.valueOf(deviceMap.isEmpty()));
			}
			if (traceModule.ctiImplDebugTraceEnabled()) {
				traceModule.ctiImplDebugTrace(((object)this).ToString() + " lineMap is empty? -" + java.lang.String.valueOf(lineMap.isEmpty()));
			}
			if (traceModule.ctiImplDebugTraceEnabled()) {
				traceModule.ctiImplDebugTrace(((object)this).ToString() + " callMap is empty? -" + java.lang.String.valueOf(callMap.isEmpty()));
			}
			if (traceModule.ctiImplDebugTraceEnabled()) {
				traceModule.ctiImplDebugTrace(((object)this).ToString() + " clearing park DN map");
			}
			// Clears callTable, which is the source of the park DN enumeration, together with
			// clientHeartbeat, and then fires ProviderOutOfService.
			callTable.clear();
			clientHeartbeat.removeAllElements();
			providerEvents.ProviderOutOfService();
		}

		private int OpenParkDns(int state) {
			// Maps 257 through 260 onto 1 through 4 in order, so 259 returns 3. Any other state
			// returns 0.
			switch (state) {
				case 257:
					return 1;
				case 258:
					return 2;
				case 259:
					return 3;
				case 260:
					return 4;
				default:
					return 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void handleDeviceDeletedFromDb(com.calranex.cti.protocol.DeviceInfo di) {
			Device device = deviceMap.getDevice(di.name);
			if (device != null) {
				// The flag is zeroed first so that the DeviceAdded call below removes the device
				// and its lines.
				device.setDeviceControlFlag(0);
				if (device.isCreatedDynamically()) {
					device.I(false);
				}
				if (device.isControlled()) {
					device.Z(false);
				}
				DeviceAdded(di.name, true, device.getDeviceControlFlag(), 0);
			}
			else if (traceModule.ctiImplDebugTraceEnabled()) {
				traceModule.ctiImplDebugTrace(((object)this).ToString() + " handleDeviceDeletedFromDb device is null ");
			}
		}

		public bool isUserLoggedIn() {
			// Tests the value-4 bit of deviceControlFlagBitMask. For example, deviceControlFlagBitMask = 6 gives true and deviceControlFlagBitMask = 3 gives false.
			return ((deviceControlFlagBitMask & 4) == 0 ? 0 : 1) != 0;
		}
	}
}
