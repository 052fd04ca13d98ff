/*
 * Opens a provider session by connecting to the next server in serverAddresses and bringing the
 * provider into service. tryOpen holds the provider lock throughout. It connects a plain or TLS
 * socket, starts the worker and receive threads, and sends ProviderOpenRequest. It waits on a
 * Condition for open completion, then reads capabilities, opens park DNs and pickup groups, and
 * replays stored events. Last, it fetches all devices and lines and retries the failed ones.
 * sendRequest needs activeIpAddrMode set and isShutDown cleared, and it registers each request in
 * the response table before sending. Failures become CCNException; most CCNException failures also
 * end the session through sessionEnded.
 */
namespace com.calranex.cti.client.implementation
{
	#region Imports

	using System;
	using ByteArrayOutputStream = java.io.ByteArrayOutputStream;
	using PrintWriter = java.io.PrintWriter;
	using ClassNotFoundException = java.lang.ClassNotFoundException;
	using NoClassDefFoundError = java.lang.NoClassDefFoundError;
	using InetAddress = java.net.InetAddress;
	using InetSocketAddress = java.net.InetSocketAddress;
	using Socket = java.net.Socket;
	using SSLSocket = javax.net.ssl.SSLSocket;
	using SSLSocketFactory = javax.net.ssl.SSLSocketFactory;
	using Condition = com.calranex.cti.util.Condition;
	using Iterator = com.calranex.cti.util.Iterator;
	using ThrowableHandler = com.calranex.cti.util.ThrowableHandler;
	using Token = com.calranex.cti.util.Token;
	using ArrayList = com.calranex.cti.util.ArrayList;
	using Version = com.calranex.cti.util.Version;
	using MessageInputStream = com.calranex.cti.protocol.MessageInputStream;
	using MessageOutputStream = com.calranex.cti.protocol.MessageOutputStream;
	using Request = com.calranex.cti.protocol.Request;
	using ProviderEvent = com.calranex.cti.protocol.ProviderEvent;
	using ProviderEventFilter = com.calranex.cti.protocol.ProviderEventFilter;
	using ProviderGetAllDevicesAndLinesRequest = com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesRequest;
	using ProviderGetAllDevicesAndLinesResponse = com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesResponse;
	using ProviderGetCapabilitiesRequest = com.calranex.cti.protocol.ProviderGetCapabilitiesRequest;
	using ProviderGetCapabilitiesResponse = com.calranex.cti.protocol.ProviderGetCapabilitiesResponse;
	using ProviderGetSingleDeviceAndLinesRequest = com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesRequest;
	using ProviderGetSingleDeviceAndLinesResponse = com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesResponse;
	using ProviderOpenRequest = com.calranex.cti.protocol.ProviderOpenRequest;
	using ProviderOpenResponse = com.calranex.cti.protocol.ProviderOpenResponse;
	using CCNException = com.calranex.cti.client.CCNException;
	using IEncLogger = com.calranex.ccm.security.IEncLogger;

	#endregion

	public partial class Provider : java.lang.Object, MessageHandler, ICCNProvider, CallOwner, IEncLogger
	{
		/// <summary>
		/// Open a TCP/IP connection to the next configured server and bring the
		/// provider in service.
		/// <P>
		/// Perform the following:
		/// <OL>
		/// <LI>Create a plain or TLS/SSL socket connection
		/// <LI>Start the keep-alive and receive threads
		/// <LI>Open the provider-level connection (ProviderOpen)
		/// <LI>Wait for ProviderOpenCompletedEvent and start the heartbeat threads
		/// <LI>Check provider capabilities (ProviderGetCapabilities)
		/// <LI>Open park DNs and pickup groups
		/// <LI>Retrieve all devices and lines
		/// </OL> </summary>
		/// <exception cref="CCNException">
		///           If any problems occur. </exception>
		public void tryOpen()
		{
			// Every step runs under the provider's own lock, so other code locking this provider
			// waits until the open succeeds or throws.
			lock (this)
			{
				string version;
				ProviderOpenResponse providerOpenResponse;
				ProviderGetCapabilitiesResponse providerGetCapabilitiesResponse;
				int filterFlags;
				int requestID;

				try
				{
					// A new Token and Condition are made for each attempt. sessionEnded takes the
					// token, and the open-completion check below tests and waits on the Condition.
					openToken = new Token();
					addHandshakeCompletedListener = new Condition();

					// Cleared here because sendRequest throws OutOfServiceException while
					// isShutDown is set.
					isShutDown = false;

					// Also advances the round-robin index, so the next attempt moves on to the
					// next server.
					currentServerAddress = CloseForProtocolSwitchover();
					InetAddress thisAddress = InetAddress.getByName(currentServerAddress);
					if (securityOptions)
					{
						if (traceModule.ctiImplDebugTraceEnabled())
						{
							traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Trying to create TLS/SSL socket connection to ").Append(currentServerAddress).ToString());
						}
						socket = createSSLSocket(currentServerAddress);
					}
					else
					{
						if (traceModule.ctiImplDebugTraceEnabled())
						{
							traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Trying to create normal socket connection to ").Append(currentServerAddress).ToString());
						}
						// connectTimeout is in seconds; for example, 5 gives a 5000 ms connect
						// timeout. With 0, the Socket constructor connects without an explicit
						// timeout.
						if (connectTimeout == 0)
						{
							socket = new Socket(thisAddress, WELL_KNOWN_SERVER_PORT);
						}
						else
						{
							socket = new Socket();
							InetSocketAddress thisSockAddress = new InetSocketAddress(thisAddress, WELL_KNOWN_SERVER_PORT);
							socket.connect(thisSockAddress, connectTimeout * 1000);
						}
					}

					// Disables Nagle's algorithm so small protocol messages are sent without
					// waiting to be batched.
					socket.setTcpNoDelay(true);
					// Built from the address and getAppInfo(), giving address(appinfo).
					ProviderInService = currentServerAddress + "(" + getAppInfo() + ")";

					// mark provider connected
					mbInService = 1;
					if (traceModule.ctiImplDebugTraceEnabled())
					{
						traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" connected").ToString());
					}

					threadName = threadNamePrefix + currentServerAddress;

					dispatchWorker = new ProviderEventThread(this);
					dispatchWorker.start();

					// Create response table
					responseTable = new ResponseTable(this, traceModule.error);

					// Create ReceiveThread
					receiveThread = new ReceiveThread(new MessageInputStream(socket.getInputStream()), this, this);

					// Create MessageOutputStream
					outputStream = new MessageOutputStream(socket.getOutputStream());
					outputStream.flush();

					// Start ReceiveThread
					receiveThread.start();

					// Must be true before the first sendRequest, which otherwise throws
					// OutOfServiceException; sessionEnded clears it again.
					activeIpAddrMode = true;
					Version supportVersion = new Version();
					// Name and version text are joined with no separator.
					version = supportVersion.getVersionName() + supportVersion.ToString();
					// With deviceConfigInfo_V2, the request carries an empty user name, null
					// security data, the V2 info and flag 1. Otherwise it carries userName and
					// securityData, with null and 0 in those places.
					if (deviceConfigInfo_V2 != null)
					{
						requestID = sendRequest(new ProviderOpenRequest(getRequestID(), currentServerAddress, version, "", (byte[])null, getProviderEventFilter(), ProviderOpenCompleted, ReOpen, 0, ProviderOutOfService, "CalranexJTAPI", clientInfo, deviceConfigInfo_V2, 1, openOptions));
						providerOpenResponse = (ProviderOpenResponse)ReceiveResponse(requestID, classForName("com.calranex.cti.protocol.ProviderOpenResponse"), ProviderDeviceConfigurationChanged_V2);
					}
					else
					{
						requestID = sendRequest(new ProviderOpenRequest(getRequestID(), currentServerAddress, version, userName, securityData, getProviderEventFilter(), ProviderOpenCompleted, ReOpen, 0, ProviderOutOfService, "CalranexJTAPI", clientInfo, (string)null, 0, openOptions));
						providerOpenResponse = (ProviderOpenResponse)ReceiveResponse(requestID, classForName("com.calranex.cti.protocol.ProviderOpenResponse"), ProviderDeviceConfigurationChanged_V2);
					}

					// The heartbeat setup is skipped only when the Condition is already true and
					// allowCallMonitoring.reason is nonzero; that failure is thrown a few lines
					// below.
					lock (allowCallRecording)
					{
						if (!addHandshakeCompletedListener.test() || (addHandshakeCompletedListener.test() && allowCallMonitoring.reason == 0))
						{
							// Per the trace text, both intervals are in seconds.
							serverHeartbeatInterval = providerOpenResponse.serverHeartbeat;
							if (traceModule.ctiImplDebugTraceEnabled())
							{
								traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Server response: will send server heartbeat every ").Append(serverHeartbeatInterval).Append(" seconds").ToString());
							}
							clientHeartbeatInterval = providerOpenResponse.clientHeartbeat;
							if (traceModule.ctiImplDebugTraceEnabled())
							{
								traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Server response: expecting client heartbeat every ").Append(clientHeartbeatInterval).Append(" seconds").ToString());
							}

							callManagerID = providerOpenResponse.providerId;
							serverFipsCompliant = providerOpenResponse.fipsCompliant;

							// start client heartbeat thread
							heartbeatWorker = new HeartbeatSendThread(this, clientHeartbeatInterval);
							heartbeatWorker.start();

							// start server heartbeat thread
							timerWorker = new HeartbeatReceiveThread(this, serverHeartbeatInterval);
							timerWorker.start();

							eventWorker = new DeviceLineUpdateThread(this);
							eventWorker.start();
						}
					}

					// A false result from waitTrue leads to the timeout exception in the else
					// branch at the end.
					if (addHandshakeCompletedListener.waitTrue(ProviderDeviceConfigurationChanged_V2))
					{
						if (allowCallMonitoring.reason != 0)
						{
							// A nonzero reason is thrown with its failure description. The catch
							// block then ends the session, unless the code is the one it rethrows
							// directly.
							throw new CCNException(allowCallMonitoring.reason, allowCallMonitoring.failureDescription);
						}

						// connected to CTIManager
						callManagerVersion = allowCallMonitoring.providerInfoString;

						// userName is replaced only by a non-empty display name.
						if (allowCallMonitoring.loginUserName != null && allowCallMonitoring.loginUserName.unicodedisplayName != null && allowCallMonitoring.loginUserName.unicodedisplayName.Length > 0)
						{
							userName = allowCallMonitoring.loginUserName.unicodedisplayName;
						}

						traceModule.sendInfoAlarm(calledPartyPi, callingParty, ProviderOpenCompleted);
						if (traceModule.ctiImplDebugTraceEnabled())
						{
							traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" connected to CTIManager version ").Append(allowCallMonitoring.providerInfoString).ToString());
						}

						requestID = sendRequest(new ProviderGetCapabilitiesRequest(getRequestID()));
						providerGetCapabilitiesResponse = (ProviderGetCapabilitiesResponse)ReceiveResponse(requestID, classForName("com.calranex.cti.protocol.ProviderGetCapabilitiesResponse"), ProviderDeviceConfigurationChanged);

						altScript = providerGetCapabilitiesResponse.providerCapabilitiesInfo;

						filterFlags = 0;
						// activeIPAddrMode here is a different field from activeIpAddrMode. When
						// it is true, the capability flags are copied and filterFlags stays 0;
						// otherwise filterFlags comes from ConfiguredIpAddrMode.
						if (activeIPAddrMode)
						{
							append = altScript.controlAnyDevice;
							calledPartyInfo = allowCallMonitoring.bMonitorCallParkDNs;
							devTypeName = altScript.modifyCallingParty;
							deviceConfigChangeBitMap = altScript.allowCallRecording;
							deviceConfigChange = altScript.allowCallMonitoring;
							callingPartyUnicodeDisplayName = altScript.canSupportIPv6;
							clear = altScript.canAutoPickup;

							providerCapabilityMask = altScript.providerCapabilityMask;
							if (traceModule.ctiImplDebugTraceEnabled())
							{
								traceModule.ctiImplDebugTrace(this + " CanControlAnyDevice: can control any device = " + append);
								traceModule.ctiImplDebugTrace(this + " MonitorParkDN:  can Park = " + calledPartyInfo);
								traceModule.ctiImplDebugTrace(this + " CallingPartyModification: can Modify CgPn = " + devTypeName);
								traceModule.ctiImplDebugTrace(this + " CanRecord = " + deviceConfigChangeBitMap);
								traceModule.ctiImplDebugTrace(this + " CanMonitor= " + deviceConfigChange);
								traceModule.ctiImplDebugTrace(this + " CanSupportIPv6 = " + callingPartyUnicodeDisplayName);
								traceModule.ctiImplDebugTrace(this + " CanSupportConnectedTransferConference = " + canSupportConnectedTransferConference());
								traceModule.ctiImplDebugTrace(this + " CanObserveTerminalsWithRollOverMode = " + canObserveTerminalsWithRollOverMode());
								traceModule.ctiImplDebugTrace(this + " CanAutoPickup = " + clear);
							}
						}
						else
						{
							filterFlags = ConfiguredIpAddrMode();
						}

						// Bit 64 of filterFlags suppresses CtiControllable. For example,
						// filterFlags 80 (64+16) skips it, and bit 16 is tested again after the
						// device fetch.
						if (calledPartyInfo && (filterFlags & 64) == 0)
						{
							CtiControllable();
						}

						// Park DNs are opened only when lineEvents is set.
						if (lineEvents != null)
						{
							OpenParkDns(lineEvents);
						}

						// Start monitoring the pickup groups
						if (pendingRequests != null && !pendingRequests.isEmpty())
						{
							// Each stored pickup group is registered again on the new connection.
							Iterator iter = pendingRequests.elements();
							while (true)
							{
								if (!iter.hasMoreElements())
								{
									break;
								}

								CCNPickupGroup pickupGroup = (CCNPickupGroup)iter.nextElement();
								registerPickupAlert(pickupGroup.pickupGroupNumber, pickupGroup.pickupGroupPartition);
							}
						}

						// Handle the stored registered and unregistered events
						Iterator eventIter = clientHeartbeat.elements();
						while (true)
						{
							if (!eventIter.hasMoreElements())
							{
								break;
							}
							ProviderEvent storedEvent = (ProviderEvent)eventIter.nextElement();
							traceModule.ctiImplDebugTrace(this + "handling stored Reg and UnReg event ");
							HandleEvent(storedEvent);
						}

						// Emptied after the replay so the events are not handled a second time.
						clientHeartbeat.removeAllElements();

						// When configuredPorts is set, copyInto collects the names
						// updateDevicesAndLines reports; refreshDeviceMap later drops the devices
						// not listed.
						if (configuredPorts)
						{
							copyInto = new ArrayList();
						}

						controlAnyDevice = new Condition();
						try
						{
							// Kept in a field so the completion check below can compare it with
							// createSocket.requestId.
							allDevicesRequestId = getRequestID();
							requestID = sendRequest(new ProviderGetAllDevicesAndLinesRequest(allDevicesRequestId));
							// A CCNException here is only traced. Success is judged afterwards
							// from controlAnyDevice and createSocket.
							_ = (ProviderGetAllDevicesAndLinesResponse)I(requestID, classForName("com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesResponse"));
						}
						catch (CCNException cce)
						{
							if (traceModule.ctiImplDebugTraceEnabled())
							{
								traceModule.ctiImplDebugTrace(this + "Error encountered: " + cce.getHResult());
							}
						}

						if (controlAnyDevice != null)
						{
							controlAnyDevice.waitTrue(ProviderDeviceConfigurationChanged_V2);
						}
						// If the Condition is still false after the wait, the fetch timed out.
						if (!controlAnyDevice.test()) //if timeout
						{
							traceModule.ctiImplDebugTrace("Timeout waiting for ProviderGetAllDevicesAndLinesCompletedEvent!");
							throw new CCNException(-1932787711, "Timed Out while waiting for ProviderGetAllDevicesAndLinesCompletedEvent");
						}
						// A completion event carrying a nonzero result is thrown with that result
						// as its code.
						if (createSocket.result != 0)
						{
							traceModule.ctiImplDebugTrace("ProviderGetAllDevicesAndLinesCompletedEvent received with error! : " + createSocket.result);
							throw new CCNException(createSocket.result, "ProviderGetAllDevicesAndLinesCompletedEvent received with error!");
						}

						if (traceModule.ctiImplDebugTraceEnabled())
						{
							traceModule.ctiImplDebugTrace(this + "Handling " + controlModeBitMap.size() + " failed devices ... ");
						}

						// For each failed device, retrieve device and lines
						while (controlModeBitMap.size() > 0 && ctiImplDebugTrace <= ctiImplDebugTraceEnabled)
						{
							string deviceName = (string)controlModeBitMap.firstElement();
							ctiImplDebugTrace++;

							try
							{
								requestID = sendRequest(new ProviderGetSingleDeviceAndLinesRequest(getRequestID(), deviceName));
								// A failure for one device is traced, and the loop goes on.
								_ = (ProviderGetSingleDeviceAndLinesResponse)I(requestID, classForName("com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesResponse"));
							}
							catch (CCNException cce)
							{
								int hresult = cce.getHResult();

								if (traceModule.ctiImplDebugTraceEnabled())
								{
									traceModule.ctiImplDebugTrace(this + "Error with device: " + deviceName + " with error: " + hresult);
								}
							}
						}

						// All four must hold: the Condition is true, the result is 0, the
						// completion belongs to this fetch's request id, and the open was not
						// cancelled.
						if (controlAnyDevice.test() && createSocket.result == 0 && createSocket.requestId == allDevicesRequestId && !openCancelled)
						{
							contains = false;
							// refreshDeviceMap runs only when the fetch reported at least one
							// name; copyInto is then released.
							if (configuredPorts && copyInto.size() > 0)
							{
								refreshDeviceMap();
								copyInto.removeAllElements();
								copyInto = null;
							}
							configuredPorts = false;
							ctiImplDebugTrace = 1;
							// isOpen is set before the in-service event fires, so listeners see
							// the provider as open.
							isOpen = true;
							providerEvents.ProviderInService();
							if (controlModeBitMap.size() > 0)
							{
								controlModeBitMap.removeAllElements();
								controlModeBitMap = null;
							}
						}
						else
						{
							if (controlModeBitMap.size() > 0)
							{
								controlModeBitMap.removeAllElements();
								controlModeBitMap = null;
							}

							// The failed-device list is cleared before the failure is thrown.
							throw new CCNException(-1932787711, "Error in retrieving device and line info");
						}

						// When activeIPAddrMode is false, dynamically created devices are removed
						// if append is false and bit 16 of filterFlags is set.
						// FeatureActivationUnRegistered then reopens the devices still in the map.
						if (!activeIPAddrMode)
						{
							if (!append && (filterFlags & 16) != 0)
							{
								handleSuperProviderRemoval();
							}
							FeatureActivationUnRegistered();
						}
					}
					else
					{
						throw new CCNException(-1932787711, "Timed Out while waiting for ProverOpenCompletedEvent");
					}
				}
				catch (Exception ex)
				{
					// Every exception passes through ThrowableHandler.check before it is
					// classified.
					ThrowableHandler.check(ToString(), ex, traceModule.error);
					if (ex is CCNException)
					{
						// This one code is thrown again as a new CCNException without calling
						// sessionEnded. Any other CCNException ends the session and is rethrown
						// unchanged.
						if (((CCNException)ex).getHResult() == -1932787515)
						{
							if (traceModule.ctiImplDebugTraceEnabled())
							{
								traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Provider.tryOpen () Failure ").Append(java.lang.Throwable.instancehelper_toString(ex)).ToString());
							}
							throw new CCNException(-1932787515);
						}
						sessionEnded(this);
						throw;
					}
					// Any exception that is not a CCNException is wrapped with code -559038737.
					// The two keystore messages, compared by value, get a longer explanatory text.
					string message = java.lang.Throwable.instancehelper_getMessage(ex);
					if (message == "Invalid keystore format" || message == "Error decoding PKCS 12 input.")
					{
						throw new CCNException(-559038737, "Invalid keystore format. Please ensure the FIPS mode being used to open the provider is the same as was used to download the certificates.");
					}
					throw new CCNException(-559038737, message);
				}
			}
		}

		/// <summary>
		/// Always passes the exception to ThrowableHandler.check. The stack trace is rendered only
		/// when debug tracing is on.
		/// </summary>
		public void logApplicationException(Exception t)
		{
			ThrowableHandler.check(ToString(), t, traceModule.error);
			if (traceModule.ctiImplDebugTraceEnabled())
			{
				ByteArrayOutputStream baos = new ByteArrayOutputStream();
				PrintWriter pw = new PrintWriter(baos);
				java.lang.Throwable.instancehelper_printStackTrace(t, pw);
				// Closing the PrintWriter flushes it into baos before toByteArray reads the bytes.
				pw.close();
				traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" caught ").Append(t).Append("\n").Append(System.Text.Encoding.Default.GetString(baos.toByteArray())).ToString());
			}
		}

		/// <summary>
		/// Returns the next configured server address, stepping back one position
		/// first if requested. </summary>
		private string CloseForProtocolSwitchover()
		{
			// A null or empty list yields null.
			if (serverAddresses == null || serverAddresses.Length == 0) //no IP address list
			{
				return null;
			}

			// When deviceEMLoginStatusChangeNotify is set, the index steps back one, so the
			// address returned last time is returned again. For example, with 3 addresses and
			// serverIndex 1, the call returns addresses[0]; from serverIndex 0 it wraps to
			// addresses[2]. The flag is cleared after one use.
			if (deviceEMLoginStatusChangeNotify)
			{
				if (serverIndex == 0)
				{
					serverIndex = serverAddresses.Length - 1;
				}
				else
				{
					serverIndex--;
				}
				deviceEMLoginStatusChangeNotify = false;
			}
			string ipAddr = serverAddresses[serverIndex];
			// With a single address the index stays 0; with more, it wraps modulo the count. For
			// example, index 2 of 3 becomes 0.
			if (serverAddresses.Length > 1)
			{
				serverIndex = (serverIndex + 1) % serverAddresses.Length;
			}
			return ipAddr;
		}

		/// <summary>
		/// Create a TLS/SSL socket to the server, using the socket factory built from
		/// the configured certificate information, and perform a handshake with
		/// client authentication.
		/// </summary>
		/// <param name="str">
		///            - the address of the server</param>
		/// <returns> - the connected SSLSocket; a failure to create, connect or handshake is thrown </returns>
		public Socket createSSLSocket(string str)
		{
			if (traceModule.ctiImplDebugTraceEnabled())
			{
				traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append("Provider.createSSLSocket: creating SSLSocket with UserName=").Append(userName).Append(" InstanceID=").Append(instanceID).Append(" CAPFServer=").Append(capfServer).Append(" callingPartyLocale=").Append(certificatePath).ToString());
			}

			SSLSocket socket = null;
			java.lang.StringBuffer traceBuff = new java.lang.StringBuffer();
			// The factory is built from the certificate path, passphrase, CAPF server, user,
			// instance ID and FIPS setting. Its trace text collects in traceBuff, which is logged
			// next.
			SSLSocketFactory factory = JTAPISSLSocketFactory.getFactoryInstance(certificatePath, certStorePassphrase, capfServer, userName, instanceID, traceBuff, fipsCompliant);
			if (traceModule.ctiImplDebugTraceEnabled())
			{
				traceModule.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(traceBuff.toString()).ToString());
			}

			try
			{
				// Three protocol versions are enabled, and only one cipher suite.
				string[] enabledProtocols = new string[] {"TLSv1.2", "TLSv1.1", "TLSv1"};
				string[] enabledCipherSuites = new string[] {"TLS_RSA_WITH_AES_128_CBC_SHA"};
				socket = (SSLSocket)factory.createSocket();

				// Uses the TLS port constant, not the plain WELL_KNOWN_SERVER_PORT.
				InetSocketAddress sockAddress = new InetSocketAddress(str, WELL_KNONW_TLS_SERVER_PORT);
				// Same timeout rule as the plain socket: 0 means no explicit timeout, and other
				// values are seconds times 1000.
				if (connectTimeout == 0)
				{
					socket.connect(sockAddress);
				}
				else
				{
					socket.connect(sockAddress, connectTimeout * 1000);
				}

				// The listener, protocols and cipher suites are set before startHandshake, so the
				// handshake uses them.
				JTAPITLSHandshakeCompletedListener hsListener = new JTAPITLSHandshakeCompletedListener(traceModule);
				socket.addHandshakeCompletedListener(hsListener);
				socket.setEnabledProtocols(enabledProtocols);
				socket.setEnabledCipherSuites(enabledCipherSuites);

				// SSL Client Authentication needs to be enabled
				socket.setNeedClientAuth(true);

				// Start the handshake
				socket.startHandshake();
			}
			catch (java.lang.Exception t)
			{
				// Traced here and passed on: tryOpen turns it into the CCNException of the open
				traceModule.errorTrace(new System.Text.StringBuilder().Append(this).Append("provider.createSSLSocket: Caught exception while creating  socket").Append(t).ToString());
				// The exception is logged with its stack trace and then rethrown unchanged to
				// tryOpen.
				logApplicationException(t);
				throw;
			}
			return socket;
		}

		/// <returns> a string which contains the application information </returns>
		public virtual string getAppInfo()
		{
			// The same value is sent as the application name in ProviderOpenRequest and to the
			// alarms, and it appears in ProviderInService.
			return (ProviderOpenCompleted);
		}

		/// <summary>
		/// Return the next request sequence number. </summary>
		internal int getRequestID()
		{
			// Request IDs come from ProviderClosed's sequence counter, so each call takes a new
			// number.
			return (ProviderClosed.getSequenceNumber());
		}

		/// <summary>
		/// Create provider-level filter: device registration, directory change,
		/// device configuration change and extension mobility login status events.
		/// </summary>
		private ProviderEventFilter getProviderEventFilter()
		{
			ProviderEventFilter providerEventFilter = new ProviderEventFilter();
			providerEventFilter.deviceRegistered = true;
			// Unregistration events follow providerEvents.getDeviceRegisteredEnabled(); the other
			// four flags are always true.
			providerEventFilter.deviceUnregistered = providerEvents.getDeviceRegisteredEnabled();
			providerEventFilter.directoryChangeNotify = true;
			providerEventFilter.deviceConfigChangeNotify = true;
			providerEventFilter.deviceEMLoginStatusChangeNotify = true;
			return providerEventFilter;
		}

		/// <summary>
		/// Register the request in the response table and send it.
		/// <P>
		/// If the provider is shutting down or not connected, throw an
		/// OutOfServiceException.
		/// </summary>
		/// <param name="request">
		///            - the message to send </param>
		/// <returns> the sequence number of the request </returns>
		/// <exception cref="CCNException">
		///            If any problems occur. </exception>
		internal int sendRequest(Request request)
		{
			// The same precondition as Z(Request): after sessionEnded clears activeIpAddrMode,
			// every request fails here.
			if (isShutDown || !activeIpAddrMode)
			{
				throw new OutOfServiceException();
			}
			try
			{
				// The response is registered as expected before the message is sent.
				responseTable.expectResponse(request.sequenceNumber);
				SendMessage(request);

				return (request.sequenceNumber);
			}
			catch (Exception ex)
			{
				ThrowableHandler.check(ToString(), ex, traceModule.error);
				// Any failure, checked or not, becomes OutOfServiceException carrying the
				// original's text.
				throw new OutOfServiceException(java.lang.Throwable.instancehelper_toString(ex));
			}
		}

		/// <summary>
		/// Used to look up a class by name </summary>
		/// <returns> Class - the class found </returns>
		internal static java.lang.Class classForName(string name)
		{
			try
			{
				return java.lang.Class.forName(name);
			}
			catch (ClassNotFoundException cnfe)
			{
				// A missing class is turned into NoClassDefFoundError, with the
				// ClassNotFoundException as its cause.
				throw new NoClassDefFoundError().initCause(cnfe);
			}
		}

		/// <returns> true if connected transfer and conference are supported </returns>
		public virtual bool canSupportConnectedTransferConference()
		{
			// Bit value 1 of providerCapabilityMask. For example, mask 3 makes both capability
			// checks true, and mask 2 makes only the roll-over check true.
			return (providerCapabilityMask & 1) != 0;
		}

		/// <returns> true if Terminal Observing in Roll-Over mode is supported </returns>
		public virtual bool canObserveTerminalsWithRollOverMode()
		{
			// Bit value 2 of providerCapabilityMask, which is copied from the capabilities
			// response in tryOpen.
			return (providerCapabilityMask & 2) != 0;
		}
	}
}
