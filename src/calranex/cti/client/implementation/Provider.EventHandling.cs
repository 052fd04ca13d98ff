/*
 * Dispatches each protocol event from the server by its runtime type and applies it to the
 * provider's device and line state, then reports the outcome to the application through
 * providerEvents. The open-completed branch stores the event, sets a signal and, when
 * configuredPorts is false and the reason is zero, builds fresh deviceMap and lineMap objects that
 * every later branch searches by device name. Registration, line-info and user-changed events
 * share the check table of pending change values and the deviceControlFlagBitMask field, so their
 * order matters: a user-changed notification records a value that a later line-info or
 * unregistered event reads. Completion events release waiters through objects such as
 * controlAnyDevice and connect, and some branches start background threads for retry work.
 */
namespace com.calranex.cti.client.implementation
{
	using System;

	public partial class Provider : java.lang.Object, MessageHandler, ICCNProvider, CallOwner, com.calranex.ccm.security.IEncLogger
	{
		/// <summary>
		/// The body is one if/else-if chain on the event's concrete type, so only the first
		/// matching branch runs and an event of any type not listed falls through without effect.
		/// Most work runs inline on the calling thread; only the retry-fetch and active-destination
		/// paths hand work to a started thread. The NoInlining attribute keeps this method as its
		/// own frame for the runtime.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void  HandleEvent(com.calranex.cti.protocol.ProviderEvent providerEvent)
		{
			// Open completion: the event is kept in allowCallMonitoring, and every later step of
			// this branch reads its reason, device count, user name, provider id and
			// password-expiry count from that field.
			if (providerEvent is com.calranex.cti.protocol.ProviderOpenCompletedEvent)
			{
				// The assignment, the signal and the traffic-class change form one critical
				// section against any other code that locks the same allowCallRecording object.
				lock (allowCallRecording)
				{
					allowCallMonitoring = (com.calranex.cti.protocol.ProviderOpenCompletedEvent)providerEvent;
					// The signal is set after the event is stored, so a thread released by it can
					// already read allowCallMonitoring.
					addHandshakeCompletedListener.set();
					try
					{
						// Applies the server's precedence value as the socket's traffic class. A
						// SocketException is traced and swallowed, so a failure here never stops
						// the open from completing or the maps from being built.
						socket.setTrafficClass(allowCallMonitoring.precedenceValue);
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append("QoS parameter Set To").append(allowCallMonitoring.precedenceValue).toString());
						}
					}
					catch (java.net.SocketException socketException)
					{
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append("Unable to Set QoS parameter").append(java.lang.Throwable.instancehelper_getMessage(socketException)).toString());
						}
					}
				}
				// The maps are rebuilt and ProviderOpenCompleted is sent only when configuredPorts
				// is false and the reason is zero; otherwise the existing deviceMap and lineMap,
				// with every Device and Line they hold, are kept, and the application gets no open
				// notice from this event.
				if (!configuredPorts && allowCallMonitoring.reason == 0)
				{
					// Both maps are sized from totalControllableDevices; replacing them discards
					// every device and line object known before this event.
					deviceMap = new DeviceMap(this, allowCallMonitoring.totalControllableDevices);
					lineMap = new LineMap(allowCallMonitoring.totalControllableDevices);
					providerEvents.ProviderOpenCompleted(allowCallMonitoring.providerId, allowCallMonitoring.loginUserName, allowCallMonitoring.totalControllableDevices);
				}
				// A count of -1 is treated as no count; any other value, zero included, goes to
				// the application unchanged. Example: 5 produces
				// ProviderAuthenticationInfoEvent(5), and the reason checks below are then
				// skipped.
				int daysUntilPasswordExpiry = allowCallMonitoring.daysUntilPasswordExpiry;
				if (daysUntilPasswordExpiry != -1)
				{
					providerEvents.ProviderAuthenticationInfoEvent(daysUntilPasswordExpiry);
				}
				else if (providerEvents != null)
				{
					// With no count, two specific reason codes still produce an
					// authentication-info call carrying -1 as the day count; any other reason
					// produces no call.
					if (allowCallMonitoring.reason == -1932787427 || allowCallMonitoring.reason == -1932787426)
					{
						providerEvents.ProviderAuthenticationInfoEvent(-1);
					}
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.DeviceUnregisteredEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received DeviceUnregisteredEvent").toString());
				}
				// The device and the pending change recorded by an earlier user-changed event are
				// both looked up by name, and either may be null. A known device gets its
				// built-in-bridge flag and the B(false) call before any of the branching below.
				com.calranex.cti.protocol.DeviceUnregisteredEvent unregisteredEvent = (com.calranex.cti.protocol.DeviceUnregisteredEvent)providerEvent;
				com.calranex.cti.protocol.DeviceInfo deviceInfo = unregisteredEvent.deviceInfo;
				Device device = deviceMap.getDevice(deviceInfo.name);
				int reason = unregisteredEvent.reason;
				java.lang.Integer pendingChange = (java.lang.Integer)check.get(deviceInfo.name);
				if (device != null)
				{
					device.setBuiltInBridgeEnabled(deviceInfo.isBIBEnabled);
					device.B(false);
				}
				// A fresh single-device fetch is requested only when the pending value is 2 and
				// the reason is 0. Nothing is returned to this branch; only a send failure is
				// seen, as a CCNException, which is traced with its HResult and dropped so the
				// rest of the branch still runs.
				if (pendingChange != null && pendingChange.intValue() == 2 && reason == 0)
				{
					try
					{
						this.Z((com.calranex.cti.protocol.Request)new com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesRequest(getRequestID(), deviceInfo.name));
					}
					catch (CCNException requestException)
					{
						int hResult = requestException.getHResult();
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("Error with device: ").append(deviceInfo.name).append(" with error: ").append(hResult).toString());
						}
					}
				}
				// Reason 3 on a known device whose control flag is exactly 0 goes to
				// DeviceActivated with 2 as its last argument. Any other known device goes to
				// GetLine with the event, and an unknown name goes to GetLines with the whole
				// event.
				if (reason == 3 && device != null && device.getDeviceControlFlag() == 0)
				{
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Removing hoteled device \"").append(deviceInfo.name).append("\"").toString());
					}
					DeviceActivated(deviceInfo, true, device.getDeviceControlFlag(), 2);
				}
				else if (device != null)
				{
					GetLine(device, unregisteredEvent);
				}
				else
				{
					GetLines(unregisteredEvent);
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.DeviceRegisteredEventWithLineInfo)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received DeviceRegisteredEventWithLineInfo").toString());
				}
				// An event for a device not yet in deviceMap is dropped at once; as the trace text
				// says, the device is left to a later DeviceLineInfoEvent. This early return skips
				// the DeviceRegistered notice.
				com.calranex.cti.protocol.DeviceRegisteredEventWithLineInfo registeredEvent = (com.calranex.cti.protocol.DeviceRegisteredEventWithLineInfo)providerEvent;
				Device device = deviceMap.getDevice(registeredEvent.deviceName);
				if (device == null)
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received DeviceRegisteredEventWithLineInfo for: ").append(registeredEvent.deviceName).append(" but will ignore this event until we get the DeviceLineInfoEvent.").toString());
					return;
				}
				// eventContent is tested as a set of bits: 0 carries nothing and is logged as an
				// error, exactly 8 carries lines only, and any other value is handled as carrying
				// device information, with bit 16 tested further down for remote-destination data.
				int eventContent = registeredEvent.eventContent;
				bool moreLines = registeredEvent.moreLines;
				if (eventContent == 0)
				{
					traceModule.errorTrace("ERROR: DeviceRegisteredEventWithLineInfo received contains neither device or line info!!!");
				}
				else if (eventContent == 8)
				{
					com.calranex.cti.protocol.LineInfo[] lineInfoOnly = registeredEvent.lineInfo;
					device = deviceMap.getDevice(registeredEvent.deviceName);
					if (device != null)
					{
						device.I(lineInfoOnly, moreLines);
					}
					else
					{
						traceModule.errorTrace("ERROR: DeviceRegisteredEventWithLineInfo with line info only received without corresponding device info!!!");
					}
				}
				else
				{
					// The incoming values are turned into a DeviceInfo so the restriction,
					// role-over and feature values can be compared with those the device still
					// holds before its setters run.
					com.calranex.cti.protocol.DeviceInfo newInfo = createDeviceInfo(registeredEvent);
					string loginUserId = registeredEvent.deviceRegistrationInfo.unicodeLoginUserID.unicodedisplayName;
					int registerReason = registeredEvent.registerReason;
					int registrationType = registeredEvent.deviceRegistrationInfo.mediaTermination;
					int ctiControllable = registeredEvent.deviceRegistrationInfo.CtiControllable;
					// The old protocol is read before setProtocol below overwrites it, so the
					// type-503 step can still compare old and new.
					int oldProtocol = device.getProtocol();
					int newProtocol = registeredEvent.protocol;
					com.calranex.cti.protocol.LineInfo[] lineInfo = registeredEvent.lineInfo;
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device Type=").append(device.getType()).append(",TypeName=").append(device.getTypeName()).append(",Protocol=").append(device.getProtocol()).append(",DeviceHandle=").append(device.I()).append(",isRegistered=").append(device.isRegistered()).append(",isRegisteredExtendByThisApp=").append(device.isRegisteredExtendByThisApp()).append(",RegistrationType=").append(device.getRegistrationType()).append(",isOpen=").append(device.isOpen()).append(",isControlled=").append(device.isControlled()).append(",isRestricted=").append(device.isRestricted()).append(",AllowsRegistration=").append(device.getAllowsRegistration()).append(")").toString());
					}
					device.setProtocol(newProtocol);
					// deviceControlFlagBitMask is a provider field, so each event that sets it
					// replaces the value left by the previous event for any device.
					deviceControlFlagBitMask = registeredEvent.controlModeBitMap;
					device.setDeviceControlFlag(deviceControlFlagBitMask);
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event:").append(" NewInfo IsRestricted=").append(newInfo.isRestricted).append(" RoleOverMode=").append(newInfo.roleOverMode).append(" Protocol=").append(device.getProtocol()).append(", OldInfo IsRestricted=").append(device.isRestricted()).append(" RoleOverMode=").append(device.getRoleOverMode()).append(" Protocol=").append(oldProtocol).toString());
					}
					device.setRegistrationType(registrationType);
					device.setIPAddressingMode(newInfo.ipAddressingMode);
					device.setBuiltInBridgeEnabled(newInfo.isBIBEnabled);
					// Mode 2 stores both addresses, mode 0 keeps IPv4 and sets IPv6 to null, mode
					// 1 keeps IPv6 and sets IPv4 to 0. Any other mode leaves the registered mode
					// and both addresses as they were, without a trace.
					if (registeredEvent.deviceRegistrationInfo.activeIpAddrMode == 2)
					{
						device.setRegisteredIPAddressingMode(registeredEvent.deviceRegistrationInfo.activeIpAddrMode);
						device.setIPV4Address(registeredEvent.deviceRegistrationInfo.ipV4Addr);
						device.setIPV6Address(registeredEvent.deviceRegistrationInfo.ipV6Addr);
					}
					else if (registeredEvent.deviceRegistrationInfo.activeIpAddrMode == 0)
					{
						device.setRegisteredIPAddressingMode(registeredEvent.deviceRegistrationInfo.activeIpAddrMode);
						device.setIPV4Address(registeredEvent.deviceRegistrationInfo.ipV4Addr);
						device.setIPV6Address(null);
					}
					else if (registeredEvent.deviceRegistrationInfo.activeIpAddrMode == 1)
					{
						device.setRegisteredIPAddressingMode(registeredEvent.deviceRegistrationInfo.activeIpAddrMode);
						device.setIPV6Address(registeredEvent.deviceRegistrationInfo.ipV6Addr);
						device.setIPV4Address(0);
					}
					device.setDeviceUserPolicy(registeredEvent.deviceRegistrationInfo.deviceUserPolicy);
					device.setDeviceAppPolicy(registeredEvent.deviceRegistrationInfo.deviceAppPolicy);
					// Remote destinations are kept only for device type 635 or protocol 3; every
					// other device has its destination list set to null in the else branch, so it
					// loses any list stored earlier.
					if (device.getType() == 635 || device.getProtocol() == 3)
					{
						// The application hears of destination changes only after a full device
						// fetch has completed with result 0: controlAnyDevice must exist and test
						// set, and createSocket must hold a completion whose result is zero.
						// Before that, the new list is stored without any notice.
						bool notifyApplication = controlAnyDevice != null && controlAnyDevice.test() && createSocket != null && createSocket.result == 0;
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device (type:").append(device.getType()).append(") support RD").toString());
						}
						if (16 == (eventContent & 16))
						{
							if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: eventContent contains REMOTE_DESTINATION_INFO. Setting device with RDs.").toString());
							}
							// The old list is read before it is replaced, so the comparison below
							// measures this event against what the device held before it.
							CCNRemoteDestinationInfo[] oldDestinations = device.getAllRemoteDestinations();
							CCNRemoteDestinationInfo[] newDestinations = Open(registeredEvent.remoteDestinationsInfo);
							device.setDeviceRemoteDestinations(newDestinations);
							// The device's semaphore is signalled once the new list is stored,
							// whatever the comparison below finds.
							device.notifyProviderDeviceConfigurationChangedEvent_V2_Semaphore();
							if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" DeviceRegisteredEventWithLineInfo event. Notify ProviderDeviceConfigurationChangedEvent_V2_Semaphore.").toString());
							}
							// Outcomes: null old and null new give no notice; null old with a new
							// list gives a trace only, no application call; an old list with null
							// new notifies with null; lists of different lengths notify with the
							// new list.
							if (oldDestinations == null)
							{
								if (newDestinations == null)
								{
									if (traceModule.protocolDebugTraceEnabled())
									{
										traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device remains having no RD.").toString());
									}
								}
								else if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device originally has no RD, now it has ").append(newDestinations.Length).append(" RDs").toString());
								}
							}
							else if (newDestinations == null)
							{
								if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device originally has ").append(oldDestinations.Length).append(" RDs, now it has no RD.").toString());
								}
								if (notifyApplication)
								{
									providerEvents.ProviderDeviceConfigurationChanged_V2(device, null);
								}
							}
							else if (oldDestinations.Length != newDestinations.Length)
							{
								if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device's RD(s) has changed.").toString());
								}
								if (notifyApplication)
								{
									providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
								}
							}
							else
							{
								// Equal lengths: each old entry is searched for in the new list
								// with equals, stopping at the first one missing. Example: old
								// [A,B] against new [B,A] finds both and sends nothing; old [A,B]
								// against new [A,C] misses B and notifies. Only old entries are
								// searched for, so old [A,A] against new [A,B] counts as
								// unchanged.
								bool destinationsChanged = false;
								for (int oldIndex = 0; oldIndex < oldDestinations.Length && !destinationsChanged; oldIndex++)
								{
									bool found = false;
									for (int newIndex = 0; newIndex < newDestinations.Length; newIndex++)
									{
										if (newDestinations[newIndex].equals(oldDestinations[oldIndex]))
										{
											found = true;
											break;
										}
									}
									if (!found)
									{
										destinationsChanged = true;
									}
								}
								if (destinationsChanged)
								{
									if (traceModule.protocolDebugTraceEnabled())
									{
										traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device's RD(s) has changed..").toString());
									}
									if (notifyApplication)
									{
										providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
									}
								}
								else if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device's RD(s) has no changes, no need to notify application.").toString());
								}
							}
						}
						else if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: eventContent (").append(eventContent).append(") does not contain REMOTE_DESTINATION_INFO").toString());
						}
					}
					else
					{
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device (type:").append(device.getType()).append(") does not support RD").toString());
						}
						device.setDeviceRemoteDestinations(null);
					}
					// Control state counts as changed when the controllable value differs, or when
					// canAppControlDevice answers differently for the incoming feature, role-over
					// and restricted values than for the device's current ones. Both calls use the
					// same provider capability mask, so only the device values differ between
					// them.
					if (ctiControllable != device.getCtiControl() || device.canAppControlDevice(getProviderCapabilityBitmask(), newInfo.supportsFeature, newInfo.roleOverMode, newInfo.isRestricted) != device.canAppControlDevice(getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), device.isRestricted()))
					{
						// The reason is chosen in order: a change in the restricted flag takes the
						// first code; else a difference that remains with restriction forced to
						// false takes the second; otherwise the third code is used.
						int restrictionReason;
						if (newInfo.isRestricted != device.isRestricted())
						{
							restrictionReason = -1932787502;
						}
						else if (device.canAppControlDevice(getProviderCapabilityBitmask(), newInfo.supportsFeature, newInfo.roleOverMode, false) != device.canAppControlDevice(getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), false))
						{
							restrictionReason = -1932787472;
						}
						else
						{
							restrictionReason = -1932787688;
						}
						// wasClosed is read before the setters, so canOpen is compared across the
						// update: open to closed reports DeviceRestricted and restricts the lines,
						// closed to open reports DeviceActivated, and no change in canOpen reports
						// nothing.
						bool wasClosed = !device.canOpen();
						// These setters run after wasClosed is read and before canOpen is asked
						// again, so the second canOpen call is made with the incoming values
						// already stored.
						device.C(newInfo.isRestricted);
						device.setCtiControl(ctiControllable);
						device.I(newInfo.roleOverMode);
						device.setSupportsFeature(newInfo.supportsFeature);
						if (!device.canOpen())
						{
							// disableReOpen runs whenever the device cannot open after the update,
							// even when it could not open before either.
							device.disableReOpen();
							if (!wasClosed)
							{
								providerEvents.DeviceRestricted(device, restrictionReason);
								// Only lines that are non-null and not yet restricted are marked,
								// have reopen disabled and are reported, so a line already
								// restricted gets no second LineRestricted call.
								java.util.Enumeration lines = device.EnumerateLines();
								while (lines.hasMoreElements())
								{
									Line line = (Line)lines.nextElement();
									if (line != null && !line.isRestricted())
									{
										line.setIsRestricted(true);
										line.disableReOpen();
										providerEvents.LineRestricted(device, line, restrictionReason);
									}
								}
							}
						}
						else if (wasClosed)
						{
							providerEvents.DeviceActivated(device);
						}
					}
					// The line data and the B(true) call come after the restriction handling, so
					// they run for every device-bearing event whatever the control outcome was.
					device.I(lineInfo, moreLines);
					device.B(true);
					// For type 503, a protocol change recreates the terminal: an open device not
					// registered by this app is closed first, then DeviceRestricted(device, 0),
					// setProtocol and EMStatus(device, 0) run in that order. Any exception in that
					// sequence is traced and swallowed, so the steps after it and the
					// DeviceRegistered call still run.
					if (device.getType() == 503)
					{
						bool switchTerminal = newProtocol != oldProtocol;
						if (traceModule.protocolDebugTraceEnabled())
						{
							if (!switchTerminal)
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device registered in the same mode with protocol ").append(newProtocol).append(", no need to switch its terminal type.").toString());
							}
							else if (newProtocol == 3)
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device registered in Extend mode, update device protocol from ").append(oldProtocol).append(" to ").append(newProtocol).append(", and switch its terminal type from CalranexTerminal to CalranexRemoteTerminal.").toString());
							}
							else
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device registered in Softphone/Deskphone mode, update device protocol from ").append(oldProtocol).append(" to ").append(newProtocol).append(", and switch its terminal type from CalranexRemoteTerminal to CalranexTerminal.").toString());
							}
						}
						if (switchTerminal)
						{
							try
							{
								if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Recreating CUCSF terminal with new protocol and terminal type.").toString());
								}
								// A device registered by this app is not closed here; instead the
								// isRegisteredExtendByThisApp check below calls
								// EnumerateDevices(device, 0) for it.
								if (device.isOpen() && !device.isRegisteredExtendByThisApp())
								{
									if (traceModule.protocolDebugTraceEnabled())
									{
										traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Registration not initiated by this app, first close device and lines if opened ...").toString());
									}
									try
									{
										device.CloseForProtocolSwitchover();
									}
									catch (System.Exception closeException)
									{
										if (!(closeException is OutOfServiceException))
										{
											traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Caught OutOfServiceException while closing device for protocol switchover, exception: ").append(closeException).toString());
										}
									}
								}
								if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Remove existing terminal from device, then add new terminal based on new protocol (").append(newProtocol).append(")").toString());
								}
								DeviceRestricted(device, 0);
								// setProtocol is applied again after DeviceRestricted and before
								// EMStatus, so the device carries the new protocol when EMStatus
								// runs.
								device.setProtocol(newProtocol);
								EMStatus(device, 0);
								// Leaving protocol 3 clears both this-app flags, so a later return
								// to protocol 3 starts without them.
								if (newProtocol != 3)
								{
									device.setIsRegisteredExtendByThisApp(false);
									device.setIsMyAppLastToSetActiveRD(false);
								}
								// The device is looked up again so the rest of this branch works
								// on whatever deviceMap now holds for the name, not on the
								// reference taken at the start.
								device = deviceMap.getDevice(registeredEvent.deviceName);
								if (device == null)
								{
									if (traceModule.protocolDebugTraceEnabled())
									{
										traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" DeviceRegisteredEventWithLineInfo event: ERROR!! Device not found in device map!! Device (").append(registeredEvent.deviceName).append(") failed to recreate terminal type!!!").toString());
									}
									// Returning here ends handling of this event without the
									// DeviceRegistered notice.
									return;
								}
							}
							catch (System.Exception recreateException)
							{
								if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Exception error in recreating terminal for CUCSF registration (Device: ").append(device.getName()).append("): ").append(recreateException).toString());
								}
							}
						}
						else if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: No switching.").toString());
						}
						// Runs whether or not the protocol switched, so any type-503 device
						// registered by this app gets EnumerateDevices(device, 0) on each such
						// event.
						if (device.isRegisteredExtendByThisApp())
						{
							if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Re-open device terminal and lines, if previously closed ...").toString());
							}
							EnumerateDevices(device, 0);
						}
					}
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceRegisteredEventWithLineInfo event: Device Type=").append(device.getType()).append(",TypeName=").append(device.getTypeName()).append(",Protocol=").append(device.getProtocol()).append(",DeviceHandle=").append(device.I()).append(",isRegistered=").append(device.isRegistered()).append(",isRegisteredExtendByThisApp=").append(device.isRegisteredExtendByThisApp()).append(",RegistrationType=").append(device.getRegistrationType()).append(",isOpen=").append(device.isOpen()).append(",isControlled=").append(device.isControlled()).append(",isRestricted=").append(device.isRestricted()).append(",AllowsRegistration=").append(device.getAllowsRegistration()).append(")").toString());
					}
					// The registration type, encoding and controllable values come from the
					// event's own registration info and the locale from the built DeviceInfo, not
					// from device state.
					providerEvents.DeviceRegistered((ICCNDevice)device, registerReason, loginUserId, registrationType, registeredEvent.deviceRegistrationInfo.encodingType, newInfo.locale, ctiControllable);
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.DeviceLineInfoEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received DeviceLineInfoEvent").toString());
				}
				com.calranex.cti.protocol.DeviceLineInfoEvent lineInfoEvent = (com.calranex.cti.protocol.DeviceLineInfoEvent)providerEvent;
				int statusCode = lineInfoEvent.eventStatusCode;
				// On a failed fetch, a device that fails a second time sets openCancelled when contains is
				// set. Otherwise a single retry thread is started once, and later failures only
				// restart its fetching.
				if (statusCode != 0)
				{
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("Error with DeviceLineInfoEvent received for device: ").append(lineInfoEvent.deviceName).append(" with error: ").append(statusCode).toString());
					}
					// Names are added to controlModeBitMap at most once because of the contains
					// test; this list is a provider field, separate from the event field of the
					// same name read elsewhere.
					if (contains)
					{
						if (!controlModeBitMap.contains(lineInfoEvent.deviceName))
						{
							controlModeBitMap.addElement(lineInfoEvent.deviceName);
						}
						else
						{
							if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("There are still failed devices, throwing error.").toString());
							}
							openCancelled = true;
						}
					}
					else
					{
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("Error with DeviceLineInfoEvent, retry fetch for device: ").append(lineInfoEvent.deviceName).toString());
						}
						// ctiImplDebug guards creation of the thread: only the first failure
						// builds a RetryFetchThread, with that first device's name, starts it and
						// starts its fetching. Later failures, for any device, only call
						// startRetryingFetch on that same thread and do not pass their own name.
						if (!ctiImplDebug)
						{
							ctiImplDebug = true;
							ctiDebugTrace = new RetryFetchThread(this, lineInfoEvent.deviceName);
							ctiDebugTrace.start();
							ctiDebugTrace.startRetryingFetch();
						}
						else if (ctiDebugTrace != null)
						{
							ctiDebugTrace.startRetryingFetch();
						}
					}
				}
				else
				{
					// Status 0: the content field is read as in the registered event: 0 is an
					// error, exactly 8 means lines only, and any other value includes device
					// information.
					int eventContent = lineInfoEvent.eventContent;
					bool moreLines = lineInfoEvent.moreLines;
					if (eventContent == 0)
					{
						traceModule.errorTrace("ERROR: DeviceLineInfoEvent received contains neither device or line info!!!");
					}
					else if (eventContent == 8)
					{
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received DeviceLineInfoEvent with Line Info only").toString());
						}
						com.calranex.cti.protocol.LineInfo[] lineInfoOnly = lineInfoEvent.lineInfo;
						// The event's control bitmap is stored in the provider field before the
						// device is checked, so it changes even when the device is unknown.
						deviceControlFlagBitMask = lineInfoEvent.controlModeBitMap;
						Device lineDevice = deviceMap.getDevice(lineInfoEvent.deviceName);
						if (lineDevice != null)
						{
							lineDevice.I(lineInfoOnly, moreLines);
							// connect is set only when the bit of value 2 is in the control
							// bitmap, canControlAnyDevice is true, connect exists and no more line
							// events follow for this device. Example: mask 3 with moreLines false
							// sets it; mask 1 never does.
							if ((deviceControlFlagBitMask & 2) == 2 && canControlAnyDevice() && connect != null && !moreLines)
							{
								connect.set();
							}
						}
						else
						{
							traceModule.errorTrace("ERROR: DeviceLineInfoEvent with line info only received without corresponding device info!!!");
						}
					}
					else
					{
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received DeviceLineInfoEvent with device only info or both device/line info").toString());
						}
						// Device information here goes through updateDevicesAndLines, which gets
						// the pending change value from check, or 0 when none was recorded.
						com.calranex.cti.protocol.DeviceInfo deviceInfo = createDeviceInfo(lineInfoEvent);
						int registrationStatus = lineInfoEvent.deviceRegistrationStatus;
						com.calranex.cti.protocol.LineInfo[] lineInfo = lineInfoEvent.lineInfo;
						deviceControlFlagBitMask = lineInfoEvent.controlModeBitMap;
						try
						{
							java.lang.Integer pendingChange = (java.lang.Integer)check.get(deviceInfo.name);
							updateDevicesAndLines(deviceInfo, lineInfo, true, deviceControlFlagBitMask, pendingChange != null ? pendingChange.intValue() : 0, moreLines);
							// check and ctiDebugTraceEnabled drop the name only when
							// updateDevicesAndLines returns normally; after an exception both keep
							// it, and the exception is traced and swallowed so handling of the
							// device continues below.
							check.remove(deviceInfo.name);
							if (ctiDebugTraceEnabled.contains(deviceInfo.name))
							{
								ctiDebugTraceEnabled.removeElement(deviceInfo.name);
							}
						}
						catch (System.Exception updateException)
						{
							if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append("ERROR in updateDevicesAndLines: ").append(java.lang.Throwable.instancehelper_toString(updateException)).toString());
							}
						}
						// The device is looked up after the update step, so it may be one that
						// updateDevicesAndLines has just placed in deviceMap.
						Device device = deviceMap.getDevice(lineInfoEvent.deviceName);
						if (device != null)
						{
							device.setIPAddressingMode(deviceInfo.ipAddressingMode);
							// The left call uses canOpen XOR the current capability mask with the
							// device's stored values; the right uses the plain mask with the
							// incoming values. Example: canOpen 1 and mask 3 give 2 as the left
							// mask. The reason starts as the first code and takes the second only
							// when the restricted flag is unchanged and a difference remains with
							// restriction forced to false.
							if (device.canAppControlDevice(canOpen ^ getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), device.isRestricted()) != device.canAppControlDevice(getProviderCapabilityBitmask(), deviceInfo.supportsFeature, deviceInfo.roleOverMode, deviceInfo.isRestricted))
							{
								int restrictionReason = -1932787502;
								if (device.isRestricted() == deviceInfo.isRestricted && device.canAppControlDevice(canOpen ^ getProviderCapabilityBitmask(), device.getSupportsFeature(), device.getRoleOverMode(), false) != device.canAppControlDevice(getProviderCapabilityBitmask(), deviceInfo.supportsFeature, deviceInfo.roleOverMode, false))
								{
									restrictionReason = -1932787472;
								}
								// This runs before the setters below, so the branch reads the
								// incoming feature, role-over and restricted values.
								if (!device.canAppControlDevice(getProviderCapabilityBitmask(), deviceInfo.supportsFeature, deviceInfo.roleOverMode, deviceInfo.isRestricted))
								{
									device.disableReOpen();
									providerEvents.DeviceRestricted(device, restrictionReason);
								}
								else
								{
									providerEvents.DeviceActivated(device);
								}
							}
							// These setters run after the comparison, so the device values used
							// there are the ones from before this event.
							device.I(deviceInfo.roleOverMode);
							device.setSupportsFeature(deviceInfo.supportsFeature);
							device.setBuiltInBridgeEnabled(deviceInfo.isBIBEnabled);
							device.C(deviceInfo.isRestricted);
							device.setDeviceControlFlag(deviceControlFlagBitMask);
							device.setTypeName(deviceInfo.devTypeName);
							if (device.getType() == 635 || device.getProtocol() == 3)
							{
								bool notifyApplication = controlAnyDevice != null && controlAnyDevice.test() && createSocket != null && createSocket.result == 0;
								if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device (type:").append(device.getType()).append(") support RD").toString());
								}
								if (16 == (eventContent & 16))
								{
									if (traceModule.protocolDebugTraceEnabled())
									{
										traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: eventContent contains REMOTE_DESTINATION_INFO. Setting device with RDs.").toString());
									}
									// Active destinations are read before
									// setDeviceRemoteDestinations replaces the list, so the reset
									// check below still sees the number that was active before
									// this event.
									CCNRemoteDestinationInfo[] activeDestinations = device.getActiveRemoteDestinations();
									CCNRemoteDestinationInfo[] oldDestinations = device.getAllRemoteDestinations();
									CCNRemoteDestinationInfo[] newDestinations = Open(lineInfoEvent.remoteDestinationsInfo);
									device.setDeviceRemoteDestinations(newDestinations);
									device.notifyProviderDeviceConfigurationChangedEvent_V2_Semaphore();
									if (traceModule.protocolDebugTraceEnabled())
									{
										traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" DeviceLineInfoEvent event. Notify ProviderDeviceConfigurationChangedEvent_V2_Semaphore.").toString());
									}
									if (oldDestinations == null)
									{
										if (newDestinations == null)
										{
											if (traceModule.protocolDebugTraceEnabled())
											{
												traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device remains having no RD.").toString());
											}
										}
										else if (traceModule.protocolDebugTraceEnabled())
										{
											traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device originally has no RD, now it has ").append(newDestinations.Length).append(" RDs").toString());
										}
									}
									else
									{
										if (newDestinations == null)
										{
											if (traceModule.protocolDebugTraceEnabled())
											{
												traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device originally has ").append(oldDestinations.Length).append(" RDs, now it has no RD.").toString());
											}
											if (notifyApplication)
											{
												providerEvents.ProviderDeviceConfigurationChanged_V2(device, null);
											}
										}
										else if (oldDestinations.Length != newDestinations.Length)
										{
											if (traceModule.protocolDebugTraceEnabled())
											{
												traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device's RD(s) has changed.").toString());
											}
											if (notifyApplication)
											{
												providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
											}
										}
										else
										{
											bool destinationsChanged = false;
											for (int oldIndex = 0; oldIndex < oldDestinations.Length && !destinationsChanged; oldIndex++)
											{
												bool found = false;
												for (int newIndex = 0; newIndex < newDestinations.Length; newIndex++)
												{
													if (newDestinations[newIndex].equals(oldDestinations[oldIndex]))
													{
														found = true;
														break;
													}
												}
												if (!found)
												{
													destinationsChanged = true;
												}
											}
											if (destinationsChanged)
											{
												if (traceModule.protocolDebugTraceEnabled())
												{
													traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device's RD(s) has changed..").toString());
												}
												if (notifyApplication)
												{
													providerEvents.ProviderDeviceConfigurationChanged_V2(device, newDestinations);
												}
											}
											else if (traceModule.protocolDebugTraceEnabled())
											{
												traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device's RD(s) has no changes, no need to notify application.").toString());
											}
										}
										// The reset check runs only when the device already had a
										// list before this event. With configuredPorts true, an
										// app that was last to set an active destination starts a
										// ResetActiveRDThread for the first active entry's number;
										// the thread is started and not awaited.
										if (configuredPorts)
										{
											if (device.isMyAppLastToSetActiveRD() && activeDestinations != null && activeDestinations.Length > 0)
											{
												if (traceModule.protocolDebugTraceEnabled())
												{
													traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Provider in retry, it is the last app to set an active RD (Number: ").append(activeDestinations[0].getRemoteDestinationNumber()).append(") for this device, so need to reset it again.").toString());
												}
												ResetActiveRDThread resetActiveDestination = new ResetActiveRDThread(this, device, activeDestinations[0].getRemoteDestinationNumber());
												resetActiveDestination.start();
											}
											else if (traceModule.protocolDebugTraceEnabled())
											{
												if (!device.isMyAppLastToSetActiveRD())
												{
													traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Provider in retry, this app is not the last one to set an active RD, so no need to reset it.").toString());
												}
												else if (activeDestinations == null || activeDestinations.Length == 0)
												{
													traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Provider in retry, no active RD previously set, so no need to reset it.").toString());
												}
											}
										}
										else
										{
											traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Provider not in retry.").toString());
										}
									}
								}
								else if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: eventContent (").append(eventContent).append(") does not contain REMOTE_DESTINATION_INFO").toString());
								}
							}
							else
							{
								if (traceModule.protocolDebugTraceEnabled())
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" ").append(device).append(" DeviceLineInfoEvent event: Device (type:").append(device.getType()).append(") does not support RD").toString());
								}
								device.setDeviceRemoteDestinations(null);
							}
							// Registration status 1 applies the registration info and sends
							// DeviceRegistered with reason 0; status 2 calls B(false) and sends
							// nothing; any other value is only traced.
							if (registrationStatus == 1)
							{
								// Same address rules as in the registered event, except that an
								// unknown mode is traced here; in both places the addresses stay
								// as they were for such a mode.
								if (lineInfoEvent.deviceRegistrationInfo.activeIpAddrMode == 2)
								{
									device.setRegisteredIPAddressingMode(lineInfoEvent.deviceRegistrationInfo.activeIpAddrMode);
									device.setIPV4Address(lineInfoEvent.deviceRegistrationInfo.ipV4Addr);
									device.setIPV6Address(lineInfoEvent.deviceRegistrationInfo.ipV6Addr);
								}
								else if (lineInfoEvent.deviceRegistrationInfo.activeIpAddrMode == 0)
								{
									device.setRegisteredIPAddressingMode(lineInfoEvent.deviceRegistrationInfo.activeIpAddrMode);
									device.setIPV4Address(lineInfoEvent.deviceRegistrationInfo.ipV4Addr);
									device.setIPV6Address(null);
								}
								else if (lineInfoEvent.deviceRegistrationInfo.activeIpAddrMode == 1)
								{
									device.setRegisteredIPAddressingMode(lineInfoEvent.deviceRegistrationInfo.activeIpAddrMode);
									device.setIPV6Address(lineInfoEvent.deviceRegistrationInfo.ipV6Addr);
									device.setIPV4Address(0);
								}
								else
								{
									traceModule.protocolDebugTrace(new java.lang.StringBuffer().append("Invalid (or not used by JTAPI)! IP Addressing Mode is: ").append(lineInfoEvent.deviceRegistrationInfo.activeIpAddrMode).toString());
								}
								device.setRegistrationType(lineInfoEvent.deviceRegistrationInfo.mediaTermination);
								device.setDeviceUserPolicy(lineInfoEvent.deviceRegistrationInfo.deviceUserPolicy);
								device.setDeviceAppPolicy(lineInfoEvent.deviceRegistrationInfo.deviceAppPolicy);
								device.setCtiControl(lineInfoEvent.deviceRegistrationInfo.CtiControllable);
								device.B(true);
								providerEvents.DeviceRegistered((ICCNDevice)device, 0, lineInfoEvent.deviceRegistrationInfo.unicodeLoginUserID.unicodedisplayName, lineInfoEvent.deviceRegistrationInfo.mediaTermination, lineInfoEvent.deviceRegistrationInfo.encodingType, deviceInfo.locale, lineInfoEvent.deviceRegistrationInfo.CtiControllable);
							}
							else if (registrationStatus == 2)
							{
								device.B(false);
							}
							else if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace("Registration status of device is unknown.");
							}
							// Same release of connect as in the lines-only case, tested after
							// registration state has been applied.
							if ((deviceControlFlagBitMask & 2) == 2 && canControlAnyDevice() && connect != null && !moreLines)
							{
								connect.set();
							}
						}
						else
						{
							// Reached when deviceMap holds no device of this name after the update
							// step, whether that step threw or not.
							traceModule.protocolDebugTrace("Error: Device never created successfully!");
						}
					}
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesCompletedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderGetAllDevicesAndLinesCompletedEvent").toString());
				}
				// The completion is kept in createSocket even when its id does not match; the
				// destination-notice tests above read its result.
				createSocket = (com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesCompletedEvent)providerEvent;
				// The completion signal is raised only for the request id stored in allDevicesRequestId.
				// Completions of other requests are stored but do not release waiters.
				if (createSocket.requestId == allDevicesRequestId)
				{
					controlAnyDevice.set();
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesCompletedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderGetSingleDeviceAndLinesCompletedEvent ").toString());
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderOutOfServiceEvent)
			{
				// The out-of-service event carries nothing read here; FeatureActivated is called
				// with no arguments.
				FeatureActivated();
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderUserChangedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received DirDeviceChangeNotifyEvent").toString());
				}
				com.calranex.cti.protocol.ProviderUserChangedEvent userChangedEvent = (com.calranex.cti.protocol.ProviderUserChangedEvent)providerEvent;
				com.calranex.cti.protocol.DeviceInfo deviceInfo = userChangedEvent.deviceInfo;
				// The event's control bitmap replaces the provider field before any type branch
				// runs.
				deviceControlFlagBitMask = userChangedEvent.deviceControlFlagBitMask;
				int notificationType = userChangedEvent.typeOfNotification;
				// A pending value is recorded unless bit 1 of the control flag is set and the type
				// is 259 or 260. Example: mask 0 with type 259 records it; mask 1 with type 259
				// does not; mask 1 with type 2 does.
				if ((deviceControlFlagBitMask & 1) == 0 || notificationType != 259 && notificationType != 260)
				{
					check.put(deviceInfo.name, new java.lang.Integer(OpenParkDns(notificationType)));
				}
				// altScript is updated from the event's capabilities and ConfiguredIpAddrMode is
				// called before any device is touched.
				altScript = userChangedEvent.providerCapabilitiesInfo;
				ConfiguredIpAddrMode();
				Device device;
				// Types 1, 257 and 259: an unknown device is fetched with a single-device request,
				// and a known one only gets the new control flag.
				if (notificationType == 1 || notificationType == 257 || notificationType == 259)
				{
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("In PUC DEVICEADD/DEVICEADDBYEMNOTIFICATION/DEVICEADDBYPROFILEADDNOTIFICATION: ").append(notificationType).append(" and control flag is: ").append(deviceControlFlagBitMask).toString());
					}
					device = deviceMap.getDevice(deviceInfo.name);
					if (device == null)
					{
						try
						{
							this.Z((com.calranex.cti.protocol.Request)new com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesRequest(getRequestID(), deviceInfo.name));
						}
						catch (CCNException requestException)
						{
							int hResult = requestException.getHResult();
							if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("Error with device: ").append(deviceInfo.name).append(" with error: ").append(hResult).toString());
							}
						}
					}
					else
					{
						device.setDeviceControlFlag(deviceControlFlagBitMask);
					}
				}
				else if (notificationType == 2)
				{
					// Type 2 calls Z(false) and updates the flag on a known device, then calls
					// DeviceActivated with 0 as its last argument whether or not the device was
					// found.
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("In PUC DEVICEREMOVE: ").append(notificationType).append(" and control flag is: ").append(deviceControlFlagBitMask).toString());
					}
					device = deviceMap.getDevice(deviceInfo.name);
					if (device != null)
					{
						device.Z(false);
						device.setDeviceControlFlag(deviceControlFlagBitMask);
					}
					DeviceActivated(deviceInfo, true, deviceControlFlagBitMask, 0);
				}
				else if (notificationType == 9)
				{
					// Type 9 is handed to handleDeviceDeletedFromDb with the device info alone; no
					// flag is updated here.
					handleDeviceDeletedFromDb(deviceInfo);
				}
				else if (notificationType == 262)
				{
					if (traceModule.protocolDebugTraceEnabled())
					{
						// Types 262 and 263 act only on a known device, updating its flag and
						// calling I(true) or I(false); 263 also calls DeviceActivated with 0 as
						// its last argument.
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("In PUC DEVICEACQUIRENOTIFICATION: ").append(notificationType).append(" and control flag is: ").append(deviceControlFlagBitMask).toString());
					}
					device = deviceMap.getDevice(deviceInfo.name);
					if (device != null)
					{
						device.setDeviceControlFlag(deviceControlFlagBitMask);
						device.I(true);
					}
				}
				else if (notificationType == 263)
				{
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("In PUC DEVICEDEACQUIRENOTIFICATION: ").append(notificationType).append(" and control flag is: ").append(deviceControlFlagBitMask).toString());
					}
					device = deviceMap.getDevice(deviceInfo.name);
					if (device != null)
					{
						device.setDeviceControlFlag(deviceControlFlagBitMask);
						device.I(false);
						DeviceActivated(deviceInfo, true, deviceControlFlagBitMask, 0);
					}
				}
				else if (notificationType != 4 && (notificationType == 258 || !isUserLoggedIn() && notificationType == 260))
				{
					// Runs for type 258, or for type 260 while isUserLoggedIn returns false.
					device = deviceMap.getDevice(deviceInfo.name);
					if (device != null)
					{
						device.setDeviceControlFlag(deviceControlFlagBitMask);
					}
					// A zero bitmap on the event leads to DeviceActivated with the pending value
					// for this type; a non-zero one refetches a known unregistered device, and
					// only for type 258.
					if (userChangedEvent.deviceControlFlagBitMask == 0)
					{
						DeviceActivated(deviceInfo, true, deviceControlFlagBitMask, OpenParkDns(notificationType));
					}
					else if (device != null && !device.isRegistered() && notificationType == 258)
					{
						try
						{
							this.Z((com.calranex.cti.protocol.Request)new com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesRequest(getRequestID(), deviceInfo.name));
						}
						catch (CCNException requestException)
						{
							int hResult = requestException.getHResult();
							if (traceModule.protocolDebugTraceEnabled())
							{
								traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("Error with device: ").append(deviceInfo.name).append(" with error: ").append(hResult).toString());
							}
						}
					}
				}
				// refreshDeviceRestriction runs after every user-changed event when either low bit
				// of canOpen is set, whichever type branch ran above.
				if ((canOpen & 1) != 0 || (canOpen & 2) != 0)
				{
					refreshDeviceRestriction();
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderDeviceEMLoginStatusChangedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderDeviceEMLoginStatusChangedEvent").toString());
				}
				com.calranex.cti.protocol.ProviderDeviceEMLoginStatusChangedEvent loginStatusEvent = (com.calranex.cti.protocol.ProviderDeviceEMLoginStatusChangedEvent)providerEvent;
				Device device = deviceMap.getDevice(loginStatusEvent.deviceName);
				// A single-device fetch is sent only for a known, unregistered device whose
				// EMStatus is not 1 and whose control flag has neither bit 4 nor bit 8 set.
				if (device != null && !device.isRegistered() && loginStatusEvent.EMStatus != 1 && (device.getDeviceControlFlag() & 4) == 0 && (device.getDeviceControlFlag() & 8) == 0)
				{
					try
					{
						this.Z((com.calranex.cti.protocol.Request)new com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesRequest(getRequestID(), loginStatusEvent.deviceName));
					}
					catch (CCNException requestException)
					{
						int hResult = requestException.getHResult();
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append("Error with device: ").append(loginStatusEvent.deviceName).append(" with error: ").append(hResult).toString());
						}
					}
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderFeatureActivationUnRegisteredEvent)
			{
				com.calranex.cti.protocol.ProviderFeatureActivationUnRegisteredEvent unRegisteredEvent = (com.calranex.cti.protocol.ProviderFeatureActivationUnRegisteredEvent)providerEvent;
				providerEvents.FeatureActivationUnRegistered(unRegisteredEvent.featureID, unRegisteredEvent.reason);
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderFeatureActivatedEvent)
			{
				com.calranex.cti.protocol.ProviderFeatureActivatedEvent activatedEvent = (com.calranex.cti.protocol.ProviderFeatureActivatedEvent)providerEvent;
				LineActivated(activatedEvent);
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderClosedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderClosedEvent").toString());
				}
				com.calranex.cti.protocol.ProviderClosedEvent closedEvent = (com.calranex.cti.protocol.ProviderClosedEvent)providerEvent;
				if (closedEvent.reason == 6)
				{
					handleSuperProviderRemoval();
				}
				// For reasons 9, 8 and 11 the application is told and CTQF runs. Reason 7 ends the
				// session and interrupts monitorWorker. Every other reason only ends the session, after
				// reason 6 has first handled removal.
				if (closedEvent.reason == 9 || closedEvent.reason == 8 || closedEvent.reason == 11)
				{
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderClosedEvent with reason CERTCOMPROMISED or CAPFINFOUNAVAILABLE or UNAUTHORIZEDFORTLS, reason=").append(closedEvent.reason).toString());
					}
					// ProviderClosed reaches the application before PerformShutdown runs; no other
					// reason gets a ProviderClosed call from this branch.
					providerEvents.ProviderClosed(closedEvent.reason);
					PerformShutdown();
				}
				else if (closedEvent.reason == 7)
				{
					if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderClosedEvent with reason DUPLICATECERTUSED").toString());
					}
					sessionEnded(this);
					if (monitorWorker != null)
					{
						try
						{
							// Any exception from interrupt is traced under the misc trace flag and
							// dropped, so sessionEnded has already run either way.
							monitorWorker.interrupt();
						}
						catch (System.Exception interruptException)
						{
							if (traceModule.miscDebugTraceEnabled())
							{
								traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append("Provider closed ").append(interruptException).toString());
							}
						}
					}
				}
				else
				{
					sessionEnded(this);
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderDeviceDeAcquiredEvent)
			{
				com.calranex.cti.protocol.ProviderDeviceDeAcquiredEvent deAcquiredEvent = (com.calranex.cti.protocol.ProviderDeviceDeAcquiredEvent)providerEvent;
				// Only reason 1 removes the device; any other reason is ignored, and a failure in
				// RemoveDevice is traced and dropped.
				if (deAcquiredEvent.reason == 1)
				{
					string deviceName = deAcquiredEvent.deviceName;
					try
					{
						RemoveDevice(deviceName);
					}
					catch (System.Exception removeException)
					{
						if (traceModule.miscDebugTraceEnabled())
						{
							traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" Error in Deacquiring Device = ").append(deviceName).append(removeException).toString());
						}
					}
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderCallParkDNChangedEvent)
			{
				// Park numbers are rebuilt in three steps: close each line from EnumerateParkDns,
				// call CtiControllable, then open the new set. Each step's exception is traced and
				// dropped, so one failure does not stop the next; if enumeration throws, parkDns
				// stays null and the closing loop is skipped.
				java.util.Enumeration parkDns = null;
				try
				{
					parkDns = EnumerateParkDns();
				}
				catch (System.Exception enumerateException)
				{
					if (traceModule.miscDebugTraceEnabled())
					{
						traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append("Exception to enumerateParkDns in ProviderCallParkDNChangedEvent ").append(enumerateException).toString());
					}
				}
				if (parkDns != null)
				{
					while (parkDns.hasMoreElements())
					{
						ICCNLine parkDn = (ICCNLine)parkDns.nextElement();
						try
						{
							// A close failure on one line does not stop the loop, and the closed
							// trace after it is written either way.
							parkDn.Close();
						}
						catch (System.Exception closeException)
						{
							if (traceModule.miscDebugTraceEnabled())
							{
								traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" Exception in closing Park DN = ").append(parkDn.getName()).append(":").append(parkDn.getPartition()).append(closeException).toString());
							}
						}
						if (traceModule.miscDebugTraceEnabled())
						{
							traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" Park Dn Closed = ").append(parkDn.getName()).append(":").append(parkDn.getPartition()).toString());
						}
					}
				}
				try
				{
					CtiControllable();
				}
				catch (System.Exception createException)
				{
					if (traceModule.miscDebugTraceEnabled())
					{
						traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(" Exception in createParkDns  = ").append(createException).toString());
					}
				}
				// The rebuilt park numbers are opened only when lineEvents is not null.
				if (lineEvents != null)
				{
					OpenParkDns(lineEvents);
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderDeviceConfigurationChangedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderDeviceConfigurationChangedEvent").toString());
				}
				com.calranex.cti.protocol.ProviderDeviceConfigurationChangedEvent configurationEvent = (com.calranex.cti.protocol.ProviderDeviceConfigurationChangedEvent)providerEvent;
				// Names not in deviceMap are skipped; each known one gets its IP addressing mode
				// and is collected in event order. Example: names [a, x, b] with x unknown yield
				// [a, b] in one ProviderDeviceConfigurationChanged call, and an empty result sends
				// no call at all.
				com.calranex.cti.util.ArrayList changedDevices = new com.calranex.cti.util.ArrayList();
				for (int index = 0; index < configurationEvent.deviceConfigChange.Length; index++)
				{
					Device changedDevice = deviceMap.getDevice(configurationEvent.deviceConfigChange[index].deviceName);
					if (changedDevice != null)
					{
						changedDevice.setIPAddressingMode(configurationEvent.deviceConfigChange[index].deviceConfigInfo.ipAddressingMode);
						changedDevices.addElement(changedDevice);
						if (traceModule.protocolDebugTraceEnabled())
						{
							traceModule.protocolDebugTrace(new java.lang.StringBuffer().append("ProviderDeviceConfigurationChangedEvent contain's valid device: ").append(configurationEvent.deviceConfigChange[index].deviceName).toString());
						}
					}
					else if (traceModule.protocolDebugTraceEnabled())
					{
						traceModule.protocolDebugTrace(new java.lang.StringBuffer().append("ProviderDeviceConfigurationChangedEvent contain's invalid device: ").append(configurationEvent.deviceConfigChange[index].deviceName).toString());
					}
				}
				if (!changedDevices.isEmpty())
				{
					// The array is sized from size() before copyInto, so its length equals the
					// number of known devices found.
					Device[] devices = new Device[changedDevices.size()];
					changedDevices.copyInto(devices);
					providerEvents.ProviderDeviceConfigurationChanged(devices);
				}
				else if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace("ProviderDeviceConfigurationChangedEvent doesnt contain any valid device");
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderCallPickupAlertEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderCallPickupAlertEvent").toString());
				}
				com.calranex.cti.protocol.ProviderCallPickupAlertEvent pickupAlert = (com.calranex.cti.protocol.ProviderCallPickupAlertEvent)providerEvent;
				// Fields are passed through unchanged, except that the global call id pair and
				// each party's DN info are wrapped in new objects first.
				providerEvents.ProviderCallPickupAlert(pickupAlert.pickupGroupNumber, pickupAlert.pickupGroupPartition, new CCNGlobalCallID(pickupAlert.globalCallManagerID, pickupAlert.globalCallID), pickupAlert.callingParty, pickupAlert.unmodifiedCallingParty, pickupAlert.callingPartyName, pickupAlert.callingPartyUnicodeDisplayName, pickupAlert.callingPartyPi, pickupAlert.callingPartyNamePi, pickupAlert.callingPartyLocale, new CCNPartyDnInfo(pickupAlert.callingPartyDNInfo), pickupAlert.calledParty, pickupAlert.unmodifiedCalledParty, pickupAlert.calledPartyName, pickupAlert.calledPartyUnicodeDisplayName, pickupAlert.calledPartyPi, pickupAlert.calledPartyNamePi, pickupAlert.calledPartyLocale, new CCNPartyDnInfo(pickupAlert.calledPartyDNInfo), pickupAlert.farEndpointType);
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderPickupNotificationRegistrationClosedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderPickupNotificationRegistrationClosedEvent").toString());
				}
				com.calranex.cti.protocol.ProviderPickupNotificationRegistrationClosedEvent registrationClosedEvent = (com.calranex.cti.protocol.ProviderPickupNotificationRegistrationClosedEvent)providerEvent;
				// Matching against pendingRequests depends on how CCNPickupGroup compares equal
				// for the same number and partition.
				CCNPickupGroup pickupGroup = new CCNPickupGroup(registrationClosedEvent.pickupGroupNumber, registrationClosedEvent.pickupGroupPartition);
				// The group is dropped from pendingRequests before the application is told, so the local list
				// no longer holds a registration the server has closed.
				if (pendingRequests.contains(pickupGroup))
				{
					pendingRequests.removeElement(pickupGroup);
				}
				providerEvents.ProviderPickupNotificationRegistrationClosedEvent(registrationClosedEvent.reason, registrationClosedEvent.pickupGroupNumber, registrationClosedEvent.pickupGroupPartition);
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderDeviceLineAssociatedInfoEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderDeviceLineAssociatedInfoEvent").toString());
				}
				com.calranex.cti.protocol.ProviderDeviceLineAssociatedInfoEvent associatedInfoEvent = (com.calranex.cti.protocol.ProviderDeviceLineAssociatedInfoEvent)providerEvent;
				Device device = deviceMap.getDevice(associatedInfoEvent.deviceName);
				if (device != null)
				{
					// The line is found by directory number and partition on the device; an
					// unknown device or line drops the event without a trace.
					Line line = (Line)device.GetLine(associatedInfoEvent.lineDn, associatedInfoEvent.lineDPartition);
					if (line != null)
					{
						line.associatedInfoChanged(associatedInfoEvent.voiceMailPilot);
					}
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderDeviceIPAddressChangedEvent)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderDeviceIPAddressChangedEvent").toString());
				}
				// An unknown name stores nothing and sends no notice. For a known device,
				// ProviderDeviceIPAddressChanged is sent even when the mode is outside 0, 1 and 2,
				// with the addresses left unchanged.
				string deviceName = null;
				com.calranex.cti.protocol.ProviderDeviceIPAddressChangedEvent addressChangedEvent = (com.calranex.cti.protocol.ProviderDeviceIPAddressChangedEvent)providerEvent;
				if (addressChangedEvent != null)
				{
					deviceName = addressChangedEvent.deviceName;
				}
				Device device = deviceMap.getDevice(deviceName);
				if (device != null)
				{
					if (addressChangedEvent.activeIPAddrMode == 2)
					{
						device.setRegisteredIPAddressingMode(addressChangedEvent.activeIPAddrMode);
						device.setIPV4Address(addressChangedEvent.ipV4Addr);
						device.setIPV6Address(addressChangedEvent.ipV6Addr);
					}
					else if (addressChangedEvent.activeIPAddrMode == 0)
					{
						device.setRegisteredIPAddressingMode(addressChangedEvent.activeIPAddrMode);
						device.setIPV4Address(addressChangedEvent.ipV4Addr);
						device.setIPV6Address(null);
					}
					else if (addressChangedEvent.activeIPAddrMode == 1)
					{
						device.setRegisteredIPAddressingMode(addressChangedEvent.activeIPAddrMode);
						device.setIPV6Address(addressChangedEvent.ipV6Addr);
						device.setIPV4Address(0);
					}
					providerEvents.ProviderDeviceIPAddressChanged(device);
				}
			}
			else if (providerEvent is com.calranex.cti.protocol.ProviderDeviceConfigurationChangedEvent_V2)
			{
				if (traceModule.protocolDebugTraceEnabled())
				{
					traceModule.protocolDebugTrace(new java.lang.StringBuffer().append(this).append(" Received ProviderDeviceConfigurationChangedEvent_V2").toString());
				}
				com.calranex.cti.protocol.ProviderDeviceConfigurationChangedEvent_V2 configurationEventV2 = (com.calranex.cti.protocol.ProviderDeviceConfigurationChangedEvent_V2)providerEvent;
				// The V2 configuration event is handled entirely by LineRestricted, which receives
				// the whole event.
				LineRestricted(configurationEventV2);
			}
		}
	}
}
