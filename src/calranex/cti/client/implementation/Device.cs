/*
 * Models one device for an application. It keeps the configuration and registration values that
 * the provider passes in through its constructor and setters, and keeps its lines in a table keyed
 * by name and partition. It sends the application's requests for the device to the CTI manager
 * through the provider. Opening, either plainly or by registration, stores a handle and enters the
 * device in the provider's device map; display, lamp, filter, DND and other per-device requests
 * get the handle through openHandle and fail while the device is closed. Events arrive through
 * I(DeviceEvent), which updates cached state and passes most events on only when the observer's
 * matching getter enables them. Line lists arrive in parts through I(LineInfo[], bool), and remote
 * destination changes block until the provider signals the configuration-changed condition.
 */
using com.calranex.cti.protocol;
using com.calranex.cti.util;
using java.lang;
using java.util;

namespace com.calranex.cti.client.implementation
{
	/// <summary>
	/// One device of the provider (phone, CTI port, route point): its configuration and
	/// registration as the CTI manager reports them, its lines, and the requests an application
	/// makes on it once it is open. Its events reach the ICCNDeviceEvents observer given to Open.
	/// </summary>
	[IKVM.Attributes.SourceFile("CTQF")]
	public sealed class Device : Object, ICCNDevice
	{
		private readonly Provider provider;
		private readonly string name;
		private readonly int type;
		private readonly bool specialType;
		private readonly bool visitingDevice;
		/// <summary>
		/// Handed out by getDeviceLock for callers to synchronize on; no method of this class takes
		/// it itself.
		/// </summary>
		private readonly object deviceLock = new Object();
		/// <summary>
		/// Lines keyed by the PartitionDN of name and partition; filled by I(LineInfo[], bool) and
		/// emptied by removeLine and clearLines.
		/// </summary>
		private readonly Hashtable lines = new Hashtable();
		/// <summary>
		/// Keys seen so far in the line list being received; non-null only between the first part
		/// and the part whose more flag is false.
		/// </summary>
		private Hashtable linesInUpdate;
		private int locale;
		private bool restricted;
		private int protocol;
		private string altScript;
		private int dndOption;
		private bool dndStatus;
		private int roleOverMode;
		private int ipAddressingMode;
		private int registeredIPAddressingMode;
		private int ipV4Address;
		private byte[] ipV6Address;
		private int supportsFeature;
		private int deviceControlFlag;
		private int ctiControl;
		private int registrationType;
		private int supportedEncoding;
		private int deviceUserPolicy;
		private int deviceAppPolicy;
		/// <summary>
		/// Stays UNKNOWN until the first DeviceStateChangedEvent that reaches an observer.
		/// </summary>
		private int deviceState = DEVICESTATE.UNKNOWN;
		private string typeName;
		private bool registered;
		private bool controlled;
		private bool createdDynamically;
		private bool builtInBridgeEnabled;
		/// <summary>
		/// Cleared by disableReOpen so ReOpen skips the device; every successful open sets it
		/// again.
		/// </summary>
		private bool reOpenEnabled = true;
		private bool registeredExtendByThisApp;
		private bool myAppLastToSetActiveRD;
		private CCNRemoteDestinationInfo[] remoteDestinations;
		/// <summary>
		/// Replaced before each remote destination request and set by
		/// notifyProviderDeviceConfigurationChangedEvent_V2_Semaphore.
		/// </summary>
		private Condition remoteDestinationsChanged = new Condition();
		/// <summary>
		/// Null while the device is closed, because closed() clears it; ReOpen uses this to tell
		/// whether the device was open.
		/// </summary>
		private ICCNDeviceEvents observer;
		private int mediaResourceId;
		/// <summary>
		/// The registration request of the last open, or null for a plain open; ReOpen sends it
		/// again.
		/// </summary>
		private DeviceRegisterRequest registration;
		/// <summary>
		/// Null while the device is closed; openHandle and isOpen test it.
		/// </summary>
		private DeviceHandle handle;

		/// <summary>The placeholder device that park lines hang off; it is never opened.</summary>
		internal Device(Provider provider, string name, int type, bool specialType, bool restricted)
		{
			// Only the identity and restriction are set; every other field keeps its default, so
			// canAppControlDevice sees feature bits 0 and roll-over mode 0.
			this.provider = provider;
			this.name = name;
			this.type = type;
			this.specialType = specialType;
			this.restricted = restricted;
		}

		internal Device(Provider provider, string name, int type, bool specialType, int applicationID, int locale, bool restricted, int protocol, string altScript, int dndOption, int roleOverMode, int ipAddressingMode, int supportsFeature, bool visitingDevice, int deviceControlFlag, LineInfo[] lineInfos, bool moreLines)
			: this(provider, name, type, specialType, restricted)
		{
			this.locale = locale;
			this.protocol = protocol;
			this.altScript = altScript;
			this.dndOption = dndOption;
			this.roleOverMode = roleOverMode;
			this.ipAddressingMode = ipAddressingMode;
			this.supportsFeature = supportsFeature;
			this.visitingDevice = visitingDevice;
			this.deviceControlFlag = deviceControlFlag;
			// Runs last, while observer is still null, so the initial lines are added without
			// LineAdded notifications; when moreLines is true the list stays open for later parts.
			I(lineInfos, moreLines);
		}

		/// <summary>Class-initialisation hook that the provider calls before it builds a device.</summary>
		internal static void wc()
		{
		}

		public override string toString()
		{
			// Prints the name in brackets, so a device named D shows as [D]; trace writes this
			// after the provider's text.
			return new StringBuffer().append("[").append(name).append("]").toString();
		}

		private void trace(string text)
		{
			if (provider.traceModule.ctiImplDebugTraceEnabled())
			{
				provider.traceModule.ctiImplDebugTrace(new StringBuffer().append(provider).append(" ").append(this).append(" ").append(text).toString());
			}
		}

		private DeviceHandle openHandle()
		{
			// Reads the field once, so a close on another thread between the test and the return
			// cannot yield null.
			DeviceHandle current = handle;
			if (current == null)
			{
				throw new CCNException(-1932787686, "Device is not open");
			}
			return current;
		}

		public bool isOpen()
		{
			return handle != null;
		}

		/// <summary>
		/// Opens the device on the CTI manager. The device map stays locked until the handle is
		/// recorded, so the device's first events, which the event thread looks up by handle, find it.
		/// </summary>
		public void Open(ICCNDeviceEvents iccnde, int i)
		{
			open(iccnde, i, null);
		}

		private void open(ICCNDeviceEvents events, int mediaResource, DeviceRegisterRequest register)
		{
			// Checked before the map lock is taken, against the current feature, roll-over and
			// restriction values.
			if (!canOpen())
			{
				throw new CCNException(-1932787502, "Device is restricted");
			}
			lock (provider.deviceMap)
			{
				DeviceHandle opened;
				if (register == null)
				{
					// Plain open: the CTI manager's response gives the node and device IDs that
					// form the handle.
					DeviceOpenResponse response = (DeviceOpenResponse)provider.invoke(new DeviceOpenRequest(provider.getRequestID(), name, mediaResource), "DeviceOpenResponse");
					opened = new DeviceHandle(response.deviceCallManagerID, response.deviceID);
				}
				else
				{
					// ReOpen reuses the same request object, so it gets a fresh sequence number on
					// every send.
					register.sequenceNumber = provider.getRequestID();
					DeviceRegisterResponse response = (DeviceRegisterResponse)provider.invoke(register, "DeviceRegisterResponse");
					opened = new DeviceHandle(response.deviceCallManagerID, response.deviceID);
				}
				// These fields are stored only after invoke returned; if invoke throws, none of
				// them change.
				observer = events;
				mediaResourceId = mediaResource;
				registration = register;
				reOpenEnabled = true;
				// The handle is set before the map entry, and both happen inside the lock, so a
				// lookup by handle finds a device whose handle is already set.
				handle = opened;
				provider.deviceMap.openDevice(this, opened);
			}
			trace("opened with handle " + handle);
		}

		/// <summary>After the provider reconnects, opens again a device that was open, then its lines.</summary>
		public void ReOpen()
		{
			if (observer == null || !reOpenEnabled)
			{
				return;
			}
			// The old handle belongs to the lost connection. If open then throws, the handle stays
			// null but the observer is kept, so a later ReOpen tries again.
			handle = null;
			open(observer, mediaResourceId, registration);
			// Lines are reopened only after the device open succeeded; an exception from open
			// skips them.
			Enumeration enumeration = EnumerateLines();
			while (enumeration.hasMoreElements())
			{
				((Line)enumeration.nextElement()).ReOpen();
			}
		}

		public void RegisterDevice(ICCNDeviceEvents iccnde, string str1, int i1, CCNMediaCapability[] ccnmcarr, int i2, int i3, int[] iarr, string str2, int i4)
		{
			// Stays null when no capabilities are given; otherwise each capability is copied field
			// by field into the protocol form.
			MediaCapabilityInfo[] capabilities = null;
			if (ccnmcarr != null)
			{
				capabilities = new MediaCapabilityInfo[ccnmcarr.Length];
				for (int index = 0; index < ccnmcarr.Length; index++)
				{
					capabilities[index] = new MediaCapabilityInfo();
					capabilities[index].payloadType = ccnmcarr[index].getPayloadType();
					capabilities[index].maxFramesPerPacket = ccnmcarr[index].getMaxFramesPerPacket();
					capabilities[index].bitRate = ccnmcarr[index].getBitRate();
				}
			}
			// Sequence number 0 is only a placeholder, because open assigns a real one before
			// sending.
			open(iccnde, 0, new DeviceRegisterRequest(0, name, str1, i1, capabilities, i2, i3, iarr, str2, i4));
			// Recorded only after the registration succeeded.
			registrationType = i2;
		}

		public void Close()
		{
			DeviceHandle current = openHandle();
			// If invoke throws, closed() is not reached and the device stays open and mapped.
			provider.invoke(new DeviceCloseRequest(provider.getRequestID(), current.nodeId, current.deviceId), "DeviceCloseResponse");
			closed();
		}

		private void closed()
		{
			// Also clears the observer and registration, so a later ReOpen leaves this device
			// closed.
			provider.deviceMap.closeDevice(this);
			handle = null;
			observer = null;
			registration = null;
		}

		/// <summary>Closes the lines and the device before the device's terminal type changes.</summary>
		internal void CloseForProtocolSwitchover()
		{
			// Open lines are closed before the device, and closed ones are skipped, so a device
			// and lines that are already closed cause no request.
			Enumeration enumeration = EnumerateLines();
			while (enumeration.hasMoreElements())
			{
				Line line = (Line)enumeration.nextElement();
				if (line.isOpen())
				{
					line.Close();
				}
			}
			if (isOpen())
			{
				Close();
			}
		}

		internal void disableReOpen()
		{
			reOpenEnabled = false;
		}

		public Enumeration EnumerateLines()
		{
			return lines.elements();
		}

		internal Hashtable GetLines()
		{
			return lines;
		}

		public ICCNLine GetLine(string str)
		{
			// Matches the name only, in hash table order, so with the same name in two partitions
			// either line may come back; null when none matches.
			Enumeration enumeration = lines.elements();
			while (enumeration.hasMoreElements())
			{
				Line line = (Line)enumeration.nextElement();
				if (line.getName().Equals(str))
				{
					return line;
				}
			}
			return null;
		}

		public ICCNLine GetLine(string str1, string str2)
		{
			// Exact lookup on name and partition; null when absent.
			return (ICCNLine)lines.get(new PartitionDN(str1, str2));
		}

		/// <summary>
		/// Takes a part of the device's line list. A list comes in parts while more is true; when
		/// the last part is in, the lines the list no longer names are removed.
		/// </summary>
		internal void I(LineInfo[] lineInfos, bool more)
		{
			if (linesInUpdate == null)
			{
				linesInUpdate = new Hashtable();
			}
			// A null array is accepted and adds nothing, so a final empty part just completes the
			// list.
			for (int index = 0; lineInfos != null && index < lineInfos.Length; index++)
			{
				LineInfo info = lineInfos[index];
				PartitionDN key = new PartitionDN(info.name, info.partition);
				Line line = (Line)lines.get(key);
				if (line == null)
				{
					// A new line is stored and updated before LineAdded fires, so the observer
					// sees it already filled in.
					line = new Line(provider, this, info.name, info.partition, true, false);
					lines.put(key, line);
					line.update(info);
					if (observer != null)
					{
						observer.LineAdded(this, line, 0);
					}
				}
				else
				{
					line.update(info);
				}
				// Example: lines A, B and C exist; a part [A] with more true, then a part [C] with
				// more false, leaves B unmarked, and B is removed as an undefined line.
				linesInUpdate.put(key, line);
			}
			if (!more)
			{
				// Iterates a clone because removeLine takes entries out of lines.
				Enumeration keys = ((Hashtable)lines.clone()).keys();
				while (keys.hasMoreElements())
				{
					object key = keys.nextElement();
					if (linesInUpdate.get(key) == null)
					{
						removeLine(key, LINECLOSEREASON.UNDEFINED_LINE);
					}
				}
				// Reset so that the next list starts with no marks.
				linesInUpdate = null;
			}
		}

		private void removeLine(object key, int reason)
		{
			// An open line is closed with the given reason before the observer hears of the
			// removal.
			Line line = (Line)lines.remove(key);
			if (line.isOpen())
			{
				line.closed(reason, true);
			}
			if (observer != null)
			{
				observer.LineRemoved(this, line, reason);
			}
		}

		/// <summary>Asks the CTI manager for the device's lines again; they arrive as events.</summary>
		internal void getLines()
		{
			provider.invoke(new ProviderGetSingleDeviceAndLinesRequest(provider.getRequestID(), name), "ProviderGetSingleDeviceAndLinesResponse");
		}

		internal void clearLines(bool notify)
		{
			// Iterates a clone because entries are removed during the loop. With notify false the
			// lines are dropped from the table without being closed and without LineRemoved.
			Enumeration keys = ((Hashtable)lines.clone()).keys();
			while (keys.hasMoreElements())
			{
				object key = keys.nextElement();
				if (notify)
				{
					removeLine(key, LINECLOSEREASON.DEVICE_REMOVED);
				}
				else
				{
					lines.remove(key);
				}
			}
		}

		/// <summary>The provider went out of service: the device and its open lines go out of service.</summary>
		internal void Z(int reason)
		{
			// The observer hears about the device before its lines; the lines go out of service
			// even when no observer is set.
			if (observer != null)
			{
				observer.DeviceOutOfService(this, reason);
			}
			Enumeration enumeration = EnumerateLines();
			while (enumeration.hasMoreElements())
			{
				((Line)enumeration.nextElement()).outOfService(reason);
			}
		}

		/// <summary>The handle the device was opened under, or null.</summary>
		internal DeviceHandle I()
		{
			return handle;
		}

		/// <summary>An event of this device, from the provider's event thread.</summary>
		internal void I(DeviceEvent deviceEvent)
		{
			// Taken once because DeviceClosedEvent clears the field through closed(); the local
			// copy still lets the closing observer receive DeviceClosed.
			ICCNDeviceEvents events = observer;
			trace("handling " + deviceEvent);
			if (deviceEvent is DeviceInServiceEvent)
			{
				DeviceInServiceEvent e = (DeviceInServiceEvent)deviceEvent;
				// The cached values update even when no observer is set.
				locale = e.locale;
				supportedEncoding = e.encodingType;
				dndStatus = e.dndStatus;
				dndOption = e.dndOption;
				if (events != null)
				{
					events.DeviceInService(this, e.locale, e.encodingType, e.dndStatus, e.dndOption);
				}
			}
			else if (deviceEvent is DeviceOutOfServiceEvent)
			{
				Z(((DeviceOutOfServiceEvent)deviceEvent).reason);
			}
			else if (deviceEvent is DeviceClosedEvent)
			{
				closed();
				if (events != null)
				{
					events.DeviceClosed(this, ((DeviceClosedEvent)deviceEvent).reason);
				}
			}
			else if (events == null)
			{
				// Every later event goes only to an observer, so without one it is dropped without
				// changing cached state.
				return;
			}
			else if (deviceEvent is DeviceDisplayChangedEvent)
			{
				if (events.getDisplayChangedEnabled())
				{
					events.DisplayChanged(this, ((DeviceDisplayChangedEvent)deviceEvent).text);
				}
			}
			else if (deviceEvent is DeviceLampModeChangedEvent)
			{
				DeviceLampModeChangedEvent e = (DeviceLampModeChangedEvent)deviceEvent;
				if (events.getLampModeChangedEnabled())
				{
					events.LampModeChanged(this, e.stimulus, e.stimulusInstance, e.lampMode);
				}
			}
			else if (deviceEvent is DeviceRingModeChangedEvent)
			{
				if (events.getRingModeChangedEnabled())
				{
					events.RingModeChanged(this, ((DeviceRingModeChangedEvent)deviceEvent).ringMode);
				}
			}
			else if (deviceEvent is DeviceDNDChangedEvent)
			{
				DeviceDNDChangedEvent e = (DeviceDNDChangedEvent)deviceEvent;
				// Compared before the cached option is overwritten; DNDOptionChanged fires only
				// when the option differs, while DNDChanged fires on every event its filter
				// allows.
				bool optionChanged = e.dndOption != dndOption;
				dndStatus = e.dndStatus;
				dndOption = e.dndOption;
				if (events.getDNDChangedEnabled())
				{
					events.DNDChanged(this, e.dndStatus);
				}
				if (optionChanged && events.getDNDOptionChangedEnabled())
				{
					events.DNDOptionChanged(this, e.dndOption);
				}
			}
			else if (deviceEvent is DeviceStateChangedEvent)
			{
				// Stored for getDeviceState whatever the value; only the five states below are
				// passed on, each under its own filter.
				deviceState = ((DeviceStateChangedEvent)deviceEvent).state;
				switch (deviceState)
				{
					case DEVICESTATE.IDLE:
						if (events.getDeviceStateIdleEventFilter()) events.DeviceStateIdleEvent(this);
						break;
					case DEVICESTATE.ACTIVE:
						if (events.getDeviceStateActiveEventFilter()) events.DeviceStateActiveEvent(this);
						break;
					case DEVICESTATE.ALERTING:
						if (events.getDeviceStateAlertingEventFilter()) events.DeviceStateAlertingEvent(this);
						break;
					case DEVICESTATE.HELD:
						if (events.getDeviceStateHeldEventFilter()) events.DeviceStateHeldEvent(this);
						break;
					case DEVICESTATE.WHISPER:
						if (events.getDeviceStateWhisperEventFilter()) events.DeviceStateWhisperEvent(this);
						break;
				}
			}
			else if (deviceEvent is DeviceSnapshotCompletedEvent)
			{
				if (events.getSnapshotEnabled())
				{
					events.SnapshotCompletedEvent(this);
				}
			}
			else if (deviceEvent is DeviceStartTransmissionEvent)
			{
				DeviceStartTransmissionEvent e = (DeviceStartTransmissionEvent)deviceEvent;
				if (events.getStartTransmissionEnabled())
				{
					// The event's line and call IDs go through provider.I, and the call's node and
					// leg IDs are also passed as a CCNCallID; the three other media events below
					// do the same.
					events.StartTransmission(this, e.remoteAddress, e.remotePort, e.packetSize, e.payloadType, e.precedence, e.bSilenceSuppression, e.maxFramesPerPacket, e.bitRate, provider.I(e.lineCallManagerID, e.lineID, e.callCallManagerID, e.callLegID), e.localAddress, e.localPort, new CCNCallID(e.callCallManagerID, e.callLegID), e.mediaConnectionMode);
				}
			}
			else if (deviceEvent is DeviceStartReceptionEvent)
			{
				DeviceStartReceptionEvent e = (DeviceStartReceptionEvent)deviceEvent;
				if (events.getStartReceptionEnabled())
				{
					events.StartReception(this, e.localAddress, e.localPort, e.packetSize, e.payloadType, e.bSilenceSuppression, e.bitRate, provider.I(e.lineCallManagerID, e.lineID, e.callCallManagerID, e.callLegID), e.remoteAddress, e.remotePort, new CCNCallID(e.callCallManagerID, e.callLegID), e.mediaConnectionMode);
				}
			}
			else if (deviceEvent is DeviceStopTransmissionEvent)
			{
				DeviceStopTransmissionEvent e = (DeviceStopTransmissionEvent)deviceEvent;
				if (events.getStopTransmissionEnabled())
				{
					events.StopTransmission(this, provider.I(e.lineCallManagerID, e.lineID, e.callCallManagerID, e.callLegID), e.address, e.port, new CCNCallID(e.callCallManagerID, e.callLegID), e.mediaConnectionMode);
				}
			}
			else if (deviceEvent is DeviceStopReceptionEvent)
			{
				DeviceStopReceptionEvent e = (DeviceStopReceptionEvent)deviceEvent;
				if (events.getStopReceptionEnabled())
				{
					events.StopReception(this, provider.I(e.lineCallManagerID, e.lineID, e.callCallManagerID, e.callLegID), e.address, e.port, new CCNCallID(e.callCallManagerID, e.callLegID), e.mediaConnectionMode);
				}
			}
		}

		public ICCNProvider getProvider()
		{
			return provider;
		}

		public string getName()
		{
			return name;
		}

		public int getType()
		{
			return type;
		}

		public bool getAllowsRegistration()
		{
			return specialType;
		}

		public int getLocale()
		{
			return locale;
		}

		public int getsupportedEncoding()
		{
			return supportedEncoding;
		}

		public string getAltScript()
		{
			return altScript;
		}

		public ICCNCall getCCNCall(CCNCallID ccncid)
		{
			// Scans every call the provider lists and returns the first whose line belongs to this
			// device and whose ID equals the given one; null if none.
			Enumeration enumeration = provider.EnumerateCalls();
			while (enumeration.hasMoreElements())
			{
				Call call = (Call)enumeration.nextElement();
				if (((Line)call.getLine()).getOwner() == this && call.getCallID().equals(ccncid))
				{
					return call;
				}
			}
			return null;
		}

		public bool isCreatedDynamically()
		{
			return createdDynamically;
		}

		internal void I(bool b)
		{
			createdDynamically = b;
		}

		public bool isRestricted()
		{
			return restricted;
		}

		internal void C(bool b)
		{
			restricted = b;
		}

		internal bool isControlled()
		{
			return controlled;
		}

		internal void Z(bool b)
		{
			controlled = b;
		}

		public bool isRegistered()
		{
			return registered;
		}

		internal void B(bool b)
		{
			registered = b;
		}

		/// <summary>Sends the event types the observer takes, one bit each in the order below.</summary>
		public void ChangeEventFilter()
		{
			DeviceHandle current = openHandle();
			// Needs an observer, because the filter is built from its getters.
			ICCNDeviceEvents events = observer;
			// Bit n of the filter is the nth getter here: with only lamp mode (bit 3) and display
			// changed (bit 5) enabled the filter is 8 + 32 = 40. A getter inserted in the middle
			// moves every later bit.
			bool[] enabled = { events.getDeviceModeChangedEnabled(), events.getKeyPressedEnabled(), events.getFeatureButtonPressedEnabled(), events.getLampModeChangedEnabled(), events.getRingModeChangedEnabled(), events.getDisplayChangedEnabled(), events.getDeviceSoftKeyPressedEnabled(), events.getStartTransmissionEnabled(), events.getStopTransmissionEnabled(), events.getStartReceptionEnabled(), events.getStopReceptionEnabled(), events.getDeviceDataEnabled(), events.getSnapshotEnabled(), events.getDNDChangedEnabled(), events.getDNDOptionChangedEnabled() };
			int filter = 0;
			for (int index = 0; index < enabled.Length; index++)
			{
				filter |= enabled[index] ? 1 << index : 0;
			}
			provider.invoke(new DeviceSetFilterRequest(provider.getRequestID(), current.nodeId, current.deviceId, filter), "DeviceSetFilterResponse");
		}

		public void DisplayString(string str, int i)
		{
			DeviceHandle current = openHandle();
			provider.invoke(new DeviceSetDisplayRequest(provider.getRequestID(), current.nodeId, current.deviceId, str, i), "DeviceSetDisplayResponse");
		}

		public void SetLampMode(int i1, int i2, int i3)
		{
			DeviceHandle current = openHandle();
			provider.invoke(new DeviceSetLampRequest(provider.getRequestID(), current.nodeId, current.deviceId, i1, i2, i3), "DeviceSetLampResponse");
		}

		public void setObserver(ICCNDeviceEvents iccnde)
		{
			observer = iccnde;
		}

		public byte[] SendDeviceDataObject(byte[] barr, int i)
		{
			DeviceHandle current = openHandle();
			return ((DeviceDataPassThroughResponse)provider.invoke(new DeviceDataPassThroughRequest(provider.getRequestID(), current.nodeId, current.deviceId, barr, i), "DeviceDataPassThroughResponse")).data;
		}

		public void SetRTPParams(CCNCallID ccncid, byte[] barr, int i)
		{
			DeviceHandle current = openHandle();
			provider.invoke(new DeviceSetRTPForCallRequest(provider.getRequestID(), current.nodeId, current.deviceId, ccncid.callManagerID, ccncid.callLegID, barr, i), "DeviceSetRTPForCallResponse");
		}

		public void createSnapshot()
		{
			DeviceHandle current = openHandle();
			provider.invoke(new DeviceSnapshotRequest(provider.getRequestID(), current.nodeId, current.deviceId), "DeviceSnapshotResponse");
		}

		public int getDeviceState()
		{
			return deviceState;
		}

		public bool canOpen()
		{
			// Uses the provider's current capabilities and the device's current feature, roll-over
			// and restriction values.
			return canAppControlDevice(provider.getProviderCapabilityBitmask(), supportsFeature, roleOverMode, restricted);
		}

		/// <summary>
		/// Whether an application with the given provider capabilities may control a device with the
		/// given features, roll-over mode and restriction: never a restricted device; a device that
		/// does connected transfer and conference only if the provider does; a device in roll-over
		/// mode only if the provider observes such terminals.
		/// </summary>
		internal bool canAppControlDevice(int capabilityMask, int features, int rollOverMode, bool isRestricted)
		{
			if (isRestricted)
			{
				return false;
			}
			// Example: a device with the connected transfer/conference feature bit is refused
			// whenever the capability mask lacks the matching bit, whatever its roll-over mode.
			if ((features & DEVICESUPPORTSFEATUREBITMASK.CONNECTED_TRANSFER_CONFERENCE) != 0 && (capabilityMask & PROVIDERCAPABILITYBITMASK.CONNECTED_TRANSFER_CONFERENCE) == 0)
			{
				return false;
			}
			// A roll-over mode of 0 always passes; any nonzero mode needs the
			// observe-terminals-with-roll-over capability.
			return rollOverMode == 0 || (capabilityMask & PROVIDERCAPABILITYBITMASK.OBSERVE_TERMINALS_WITH_ROLL_OVER) != 0;
		}

		public int getProtocol()
		{
			return protocol;
		}

		internal void setProtocol(int i)
		{
			protocol = i;
		}

		public int getCtiControl()
		{
			return ctiControl;
		}

		internal void setCtiControl(int i)
		{
			ctiControl = i;
		}

		internal int getDeviceControlFlag()
		{
			return deviceControlFlag;
		}

		internal void setDeviceControlFlag(int i)
		{
			deviceControlFlag = i;
		}

		public void SetDNDStatus(bool b)
		{
			DeviceHandle current = openHandle();
			provider.invoke(new DeviceSetDNDRequest(provider.getRequestID(), current.nodeId, current.deviceId, b), "DeviceSetDNDResponse");
		}

		public bool GetDNDStatus()
		{
			return dndStatus;
		}

		public int GetDNDOption()
		{
			return dndOption;
		}

		public int getRoleOverMode()
		{
			return roleOverMode;
		}

		internal void I(int i)
		{
			roleOverMode = i;
		}

		internal int getSupportsFeature()
		{
			return supportsFeature;
		}

		internal void setSupportsFeature(int i)
		{
			supportsFeature = i;
		}

		public int getIPAddressingMode()
		{
			return ipAddressingMode;
		}

		internal void setIPAddressingMode(int i)
		{
			ipAddressingMode = i;
		}

		internal void setRegisteredIPAddressingMode(int i)
		{
			registeredIPAddressingMode = i;
		}

		internal void setIPV4Address(int i)
		{
			ipV4Address = i;
		}

		internal void setIPV6Address(byte[] barr)
		{
			ipV6Address = barr;
		}

		public bool canDeviceSupportConnectedTransferConference()
		{
			return (supportsFeature & DEVICESUPPORTSFEATUREBITMASK.CONNECTED_TRANSFER_CONFERENCE) != 0;
		}

		public bool isVisitingDevice()
		{
			return visitingDevice;
		}

		public object getDeviceLock()
		{
			return deviceLock;
		}

		/// <summary>The registered IPv4 address; the CTI manager sends it little-endian.</summary>
		public java.net.InetAddress getIPV4Address()
		{
			// Returns null when the device registered with IPv6 addressing; any other registered
			// mode builds the IPv4 address.
			if (registeredIPAddressingMode == IPADDRESSINGMODE.IPV6)
			{
				return null;
			}
			byte[] address = new byte[4];
			Endian.toSwappedArray(ipV4Address, address, 0);
			return java.net.InetAddress.getByAddress(address);
		}

		public java.net.InetAddress getIPV6Address()
		{
			// Null until an IPv6 address has been set.
			return ipV6Address == null ? null : java.net.InetAddress.getByAddress(ipV6Address);
		}

		/// <summary>
		/// The roll-over and join checks: the roll-over mode the device is configured with is a set
		/// of bits, one for each operation it lets roll over to another line; option names one.
		/// </summary>
		public bool canConsultCallRollOver(int i)
		{
			// True when any bit of i is set in the mode: mode 5 (bits 0 and 2) with i 6 (bits 1
			// and 2) shares bit 2, so the result is true; i 0 always gives false. The five checks
			// below work the same way.
			return (roleOverMode & i) != 0;
		}

		public bool canOutBoundCallRollOver(int i)
		{
			return (roleOverMode & i) != 0;
		}

		public bool canDirectTransferAcrossLines(int i)
		{
			return (roleOverMode & i) != 0;
		}

		public bool canDirectTransferOnSameLine(int i)
		{
			return (roleOverMode & i) != 0;
		}

		public bool canJoinAcrossLines(int i)
		{
			return (roleOverMode & i) != 0;
		}

		public bool canJoinOnSameLine(int i)
		{
			return (roleOverMode & i) != 0;
		}

		public int getRegistrationType()
		{
			return registrationType;
		}

		internal void setRegistrationType(int i)
		{
			registrationType = i;
		}

		public bool isBuiltInBridgeEnabled()
		{
			return builtInBridgeEnabled;
		}

		internal void setBuiltInBridgeEnabled(bool b)
		{
			builtInBridgeEnabled = b;
		}

		internal void setDeviceUserPolicy(int i)
		{
			deviceUserPolicy = i;
		}

		internal void setDeviceAppPolicy(int i)
		{
			deviceAppPolicy = i;
		}

		public CCNRemoteDestinationInfo[] getAllRemoteDestinations()
		{
			return remoteDestinations;
		}

		public CCNRemoteDestinationInfo[] getActiveRemoteDestinations()
		{
			// Reads the field once so that a list replaced meanwhile is not mixed with the old
			// one. Returns null when no list has been received and an empty array when none is
			// active.
			CCNRemoteDestinationInfo[] all = remoteDestinations;
			if (all == null)
			{
				return null;
			}
			com.calranex.cti.util.ArrayList active = new com.calranex.cti.util.ArrayList();
			for (int index = 0; index < all.Length; index++)
			{
				if (all[index].getIsActiveRD())
				{
					active.addElement(all[index]);
				}
			}
			CCNRemoteDestinationInfo[] result = new CCNRemoteDestinationInfo[active.size()];
			active.copyInto(result);
			return result;
		}

		internal void setDeviceRemoteDestinations(CCNRemoteDestinationInfo[] destinations)
		{
			remoteDestinations = destinations;
		}

		internal void notifyProviderDeviceConfigurationChangedEvent_V2_Semaphore()
		{
			// Wakes the caller waiting in changeRemoteDestinations on the condition that is
			// current at that moment.
			remoteDestinationsChanged.set();
		}

		/// <summary>
		/// Sends a change of the remote destinations, then waits, up to the request timeout, for the
		/// configuration-changed event that brings the new list.
		/// </summary>
		private void changeRemoteDestinations(int operation, string destinationName, string number, string newName, string newNumber, bool active)
		{
			// The condition is replaced before the request goes out. A configuration event that
			// arrives before invoke returns then sets the new condition, and the wait returns at
			// once instead of missing it.
			remoteDestinationsChanged = new Condition();
			provider.invoke(new DeviceRemoteDestinationRequest(provider.getRequestID(), name, operation, destinationName, number, newName, newNumber, active), "DeviceRemoteDestinationResponse");
			remoteDestinationsChanged.waitTrue(provider.ProviderDeviceConfigurationChanged);
		}

		public void setActiveRemoteDestination(string str, bool b)
		{
			changeRemoteDestinations(4, null, str, null, null, b);
			// Recorded only after the request and the wait returned without an exception.
			myAppLastToSetActiveRD = b;
		}

		/// <summary>Adds the destination of number str1 and name str2.</summary>
		public void addRemoteDestination(string str1, string str2, bool b)
		{
			// The arguments are reordered because the request takes the name before the number.
			changeRemoteDestinations(1, str2, str1, null, null, b);
		}

		public void removeRemoteDestination(string str)
		{
			changeRemoteDestinations(2, null, str, null, null, false);
		}

		public void removeAllRemoteDestinations()
		{
			// Iterates a snapshot because each removal waits for a configuration event that may
			// replace remoteDestinations; n destinations mean n requests and n waits, and a null
			// list removes nothing.
			CCNRemoteDestinationInfo[] all = remoteDestinations;
			for (int index = 0; all != null && index < all.Length; index++)
			{
				removeRemoteDestination(all[index].getRemoteDestinationNumber());
			}
		}

		public void updateRemoteDestinationName(string str1, string str2)
		{
			// Passes the old number as the new number too, so only the name changes.
			changeRemoteDestinations(3, null, str1, str2, str1, false);
		}

		public void updateRemoteDestinationNumber(string str1, string str2)
		{
			// The new name goes as null and the active flag as false.
			changeRemoteDestinations(3, null, str1, null, str2, false);
		}

		public void updateRemoteDestination(string str1, string str2, string str3, bool b)
		{
			// str1 the old number, str2 the new number, str3 the new name
			changeRemoteDestinations(3, null, str1, str3, str2, b);
		}

		public bool isRegisteredExtendByThisApp()
		{
			return registeredExtendByThisApp;
		}

		public void setIsRegisteredExtendByThisApp(bool b)
		{
			registeredExtendByThisApp = b;
		}

		public string getTypeName()
		{
			return typeName;
		}

		internal void setTypeName(string str)
		{
			typeName = str;
		}

		public bool isMyAppLastToSetActiveRD()
		{
			return myAppLastToSetActiveRD;
		}

		internal void setIsMyAppLastToSetActiveRD(bool b)
		{
			myAppLastToSetActiveRD = b;
		}
	}
}
