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
			lock (this)
			{
				string version;
				ProviderOpenResponse providerOpenResponse;
				ProviderGetCapabilitiesResponse providerGetCapabilitiesResponse;
				int filterFlags;
				int requestID;

				try
				{
					mpControl = new Token();
					openCompleted = new Condition();

					shuttingDown = false;

					currentServerAddress = CloseForProtocolSwitchover();
					InetAddress thisAddress = InetAddress.getByName(currentServerAddress);
					if (usingSSL)
					{
						if (ctiImpl.ctiImplDebugTraceEnabled())
						{
							ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Trying to create TLS/SSL socket connection to ").Append(currentServerAddress).ToString());
						}
						mpSocket = createSSLSocket(currentServerAddress);
					}
					else
					{
						if (ctiImpl.ctiImplDebugTraceEnabled())
						{
							ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Trying to create normal socket connection to ").Append(currentServerAddress).ToString());
						}
						if (connectTimeout == 0)
						{
							mpSocket = new Socket(thisAddress, WELL_KNOWN_SERVER_PORT);
						}
						else
						{
							mpSocket = new Socket();
							InetSocketAddress thisSockAddress = new InetSocketAddress(thisAddress, WELL_KNOWN_SERVER_PORT);
							mpSocket.connect(thisSockAddress, connectTimeout * 1000);
						}
					}

					mpSocket.setTcpNoDelay(true);
					activeHost = currentServerAddress + "(" + getAppInfo() + ")";

					// mark provider connected
					mbInService = 1;
					if (ctiImpl.ctiImplDebugTraceEnabled())
					{
						ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" connected").ToString());
					}

					threadName = threadNamePrefix + currentServerAddress;

					keepAliveThread = new Provider_KeepAlive(this);
					keepAliveThread.start();

					// Create response table
					responseTable = new ResponseTable(this, ctiImpl.tracer);

					// Create ReceiveThread
					receiveThread = new ReceiveThread(new MessageInputStream(mpSocket.getInputStream()), this, this);

					// Create MessageOutputStream
					socketOutputStream = new MessageOutputStream(mpSocket.getOutputStream());
					socketOutputStream.flush();

					// Start ReceiveThread
					receiveThread.start();

					socketConnected = true;
					Version supportVersion = new Version();
					version = supportVersion.getVersionName() + supportVersion.ToString();
					if (authenticationToken != null)
					{
						requestID = sendRequest(new ProviderOpenRequest(getRequestID(), currentServerAddress, version, "", (byte[])null, getProviderEventFilter(), appInfo, ReOpen, 0, ProviderOutOfService, "CalranexJTAPI", clientInfo, authenticationToken, 1, openOptions));
						providerOpenResponse = (ProviderOpenResponse)waitForResponse(requestID, classForName("com.calranex.cti.protocol.ProviderOpenResponse"), providerOpenTimeout);
					}
					else
					{
						requestID = sendRequest(new ProviderOpenRequest(getRequestID(), currentServerAddress, version, userName, password, getProviderEventFilter(), appInfo, ReOpen, 0, ProviderOutOfService, "CalranexJTAPI", clientInfo, (string)null, 0, openOptions));
						providerOpenResponse = (ProviderOpenResponse)waitForResponse(requestID, classForName("com.calranex.cti.protocol.ProviderOpenResponse"), providerOpenTimeout);
					}

					lock (openLock)
					{
						if (!openCompleted.test() || (openCompleted.test() && openCompletedEvent.reason == 0))
						{
							serverHeartbeatInterval = providerOpenResponse.serverHeartbeat;
							if (ctiImpl.ctiImplDebugTraceEnabled())
							{
								ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Server response: will send server heartbeat every ").Append(serverHeartbeatInterval).Append(" seconds").ToString());
							}
							clientHeartbeatInterval = providerOpenResponse.clientHeartbeat;
							if (ctiImpl.ctiImplDebugTraceEnabled())
							{
								ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Server response: expecting client heartbeat every ").Append(clientHeartbeatInterval).Append(" seconds").ToString());
							}

							providerId = providerOpenResponse.providerId;
							fipsCompliant = providerOpenResponse.fipsCompliant;

							// start client heartbeat thread
							clientHeartbeatThread = new Provider_ClientHeartbeat(this, clientHeartbeatInterval);
							clientHeartbeatThread.start();

							// start server heartbeat thread
							serverHeartbeatThread = new Provider_ServerHeartbeat(this, serverHeartbeatInterval);
							serverHeartbeatThread.start();

							recoverThread = new Provider_RecoverThread(this);
							recoverThread.start();
						}
					}

					if (openCompleted.waitTrue(providerOpenTimeout))
					{
						if (openCompletedEvent.reason != 0)
						{
							throw new CCNException(openCompletedEvent.reason, openCompletedEvent.failureDescription);
						}

						// connected to CTIManager
						providerInfo = openCompletedEvent.providerInfoString;

						if (openCompletedEvent.loginUserName != null && openCompletedEvent.loginUserName.unicodedisplayName != null && openCompletedEvent.loginUserName.unicodedisplayName.Length > 0)
						{
							userName = openCompletedEvent.loginUserName.unicodedisplayName;
						}

						ctiImpl.sendInfoAlarm(userId, hostName, appInfo);
						if (ctiImpl.ctiImplDebugTraceEnabled())
						{
							ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" connected to CTIManager version ").Append(openCompletedEvent.providerInfoString).ToString());
						}

						requestID = sendRequest(new ProviderGetCapabilitiesRequest(getRequestID()));
						providerGetCapabilitiesResponse = (ProviderGetCapabilitiesResponse)waitForResponse(requestID, classForName("com.calranex.cti.protocol.ProviderGetCapabilitiesResponse"), requestTimeout);

						capabilitiesInfo = providerGetCapabilitiesResponse.providerCapabilitiesInfo;

						filterFlags = 0;
						if (activeIPAddrMode)
						{
							controlAnyDeviceAllowed = capabilitiesInfo.controlAnyDevice;
							monitorParkDNsAllowed = openCompletedEvent.bMonitorCallParkDNs;
							modifyCallingPartyAllowed = capabilitiesInfo.modifyCallingParty;
							recordingAllowed = capabilitiesInfo.allowCallRecording;
							monitoringAllowed = capabilitiesInfo.allowCallMonitoring;
							ipv6Supported = capabilitiesInfo.canSupportIPv6;
							autoPickupAllowed = capabilitiesInfo.canAutoPickup;

							providerCapabilityMask = capabilitiesInfo.providerCapabilityMask;
							if (ctiImpl.ctiImplDebugTraceEnabled())
							{
								ctiImpl.ctiImplDebugTrace(this + " CanControlAnyDevice: can control any device = " + controlAnyDeviceAllowed);
								ctiImpl.ctiImplDebugTrace(this + " MonitorParkDN:  can Park = " + monitorParkDNsAllowed);
								ctiImpl.ctiImplDebugTrace(this + " CallingPartyModification: can Modify CgPn = " + modifyCallingPartyAllowed);
								ctiImpl.ctiImplDebugTrace(this + " CanRecord = " + recordingAllowed);
								ctiImpl.ctiImplDebugTrace(this + " CanMonitor= " + monitoringAllowed);
								ctiImpl.ctiImplDebugTrace(this + " CanSupportIPv6 = " + ipv6Supported);
								ctiImpl.ctiImplDebugTrace(this + " CanSupportConnectedTransferConference = " + canSupportConnectedTransferConference());
								ctiImpl.ctiImplDebugTrace(this + " CanObserveTerminalsWithRollOverMode = " + canObserveTerminalsWithRollOverMode());
								ctiImpl.ctiImplDebugTrace(this + " CanAutoPickup = " + autoPickupAllowed);
							}
						}
						else
						{
							filterFlags = ConfiguredIpAddrMode();
						}

						if (monitorParkDNsAllowed && (filterFlags & 64) == 0)
						{
							CtiControllable();
						}

						if (parkDNs != null)
						{
							OpenParkDns(parkDNs);
						}

						// Start monitoring the pickup groups
						if (pickupGroups != null && !pickupGroups.isEmpty())
						{
							Iterator iter = pickupGroups.elements();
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
						Iterator eventIter = pendingProviderEvents.elements();
						while (true)
						{
							if (!eventIter.hasMoreElements())
							{
								break;
							}
							ProviderEvent storedEvent = (ProviderEvent)eventIter.nextElement();
							ctiImpl.ctiImplDebugTrace(this + "handling stored Reg and UnReg event ");
							handleProviderEvent(storedEvent);
						}

						pendingProviderEvents.removeAllElements();

						if (deviceMapRefreshNeeded)
						{
							refreshedDevices = new ArrayList();
						}

						allDevicesAndLinesCompleted = new Condition();
						try
						{
							allDevicesRequestId = getRequestID();
							requestID = sendRequest(new ProviderGetAllDevicesAndLinesRequest(allDevicesRequestId));
							_ = (ProviderGetAllDevicesAndLinesResponse)waitForResponse(requestID, classForName("com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesResponse"));
						}
						catch (CCNException cce)
						{
							if (ctiImpl.ctiImplDebugTraceEnabled())
							{
								ctiImpl.ctiImplDebugTrace(this + "Error encountered: " + cce.getHResult());
							}
						}

						if (allDevicesAndLinesCompleted != null)
						{
							allDevicesAndLinesCompleted.waitTrue(providerOpenTimeout);
						}
						if (!allDevicesAndLinesCompleted.test()) //if timeout
						{
							ctiImpl.ctiImplDebugTrace("Timeout waiting for ProviderGetAllDevicesAndLinesCompletedEvent!");
							throw new CCNException(-1932787711, "Timed Out while waiting for ProviderGetAllDevicesAndLinesCompletedEvent");
						}
						if (allDevicesAndLinesCompletedEvent.result != 0)
						{
							ctiImpl.ctiImplDebugTrace("ProviderGetAllDevicesAndLinesCompletedEvent received with error! : " + allDevicesAndLinesCompletedEvent.result);
							throw new CCNException(allDevicesAndLinesCompletedEvent.result, "ProviderGetAllDevicesAndLinesCompletedEvent received with error!");
						}

						if (ctiImpl.ctiImplDebugTraceEnabled())
						{
							ctiImpl.ctiImplDebugTrace(this + "Handling " + failedDevices.size() + " failed devices ... ");
						}

						// For each failed device, retrieve device and lines
						while (failedDevices.size() > 0 && failedDeviceRetryCount <= maxFailedDeviceRetries)
						{
							string deviceName = (string)failedDevices.firstElement();
							failedDeviceRetryCount++;

							try
							{
								requestID = sendRequest(new ProviderGetSingleDeviceAndLinesRequest(getRequestID(), deviceName));
								_ = (ProviderGetSingleDeviceAndLinesResponse)waitForResponse(requestID, classForName("com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesResponse"));
							}
							catch (CCNException cce)
							{
								int hresult = cce.getHResult();

								if (ctiImpl.ctiImplDebugTraceEnabled())
								{
									ctiImpl.ctiImplDebugTrace(this + "Error with device: " + deviceName + " with error: " + hresult);
								}
							}
						}

						if (allDevicesAndLinesCompleted.test() && allDevicesAndLinesCompletedEvent.result == 0 && allDevicesAndLinesCompletedEvent.requestId == allDevicesRequestId && !openCancelled)
						{
							outOfService = false;
							if (deviceMapRefreshNeeded && refreshedDevices.size() > 0)
							{
								refreshDeviceMap();
								refreshedDevices.removeAllElements();
								refreshedDevices = null;
							}
							deviceMapRefreshNeeded = false;
							failedDeviceRetryCount = 1;
							providerOpened = true;
							providerObserver.ProviderInService();
							if (failedDevices.size() > 0)
							{
								failedDevices.removeAllElements();
								failedDevices = null;
							}
						}
						else
						{
							if (failedDevices.size() > 0)
							{
								failedDevices.removeAllElements();
								failedDevices = null;
							}

							throw new CCNException(-1932787711, "Error in retrieving device and line info");
						}

						if (!activeIPAddrMode)
						{
							if (!controlAnyDeviceAllowed && (filterFlags & 16) != 0)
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
					ThrowableHandler.check(ToString(), ex, ctiImpl.tracer);
					if (ex is CCNException)
					{
						if (((CCNException)ex).getHResult() == -1932787515)
						{
							if (ctiImpl.ctiImplDebugTraceEnabled())
							{
								ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" Provider.tryOpen () Failure ").Append(java.lang.Throwable.instancehelper_toString(ex)).ToString());
							}
							throw new CCNException(-1932787515);
						}
						sessionEnded(this);
						throw;
					}
					string message = java.lang.Throwable.instancehelper_getMessage(ex);
					if (message == "Invalid keystore format" || message == "Error decoding PKCS 12 input.")
					{
						throw new CCNException(-559038737, "Invalid keystore format. Please ensure the FIPS mode being used to open the provider is the same as was used to download the certificates.");
					}
					throw new CCNException(-559038737, message);
				}
			}
		}

		public void logApplicationException(Exception t)
		{
			ThrowableHandler.check(ToString(), t, ctiImpl.tracer);
			if (ctiImpl.ctiImplDebugTraceEnabled())
			{
				ByteArrayOutputStream baos = new ByteArrayOutputStream();
				PrintWriter pw = new PrintWriter(baos);
				java.lang.Throwable.instancehelper_printStackTrace(t, pw);
				pw.close();
				ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(" caught ").Append(t).Append("\n").Append(System.Text.Encoding.Default.GetString(baos.toByteArray())).ToString());
			}
		}

		/// <summary>
		/// Returns the next configured server address, stepping back one position
		/// first if requested. </summary>
		private string CloseForProtocolSwitchover()
		{
			if (serverAddresses == null || serverAddresses.Length == 0) //no IP address list
			{
				return null;
			}

			if (regressOneStep)
			{
				if (serverAddressIndex == 0)
				{
					serverAddressIndex = serverAddresses.Length - 1;
				}
				else
				{
					serverAddressIndex--;
				}
				regressOneStep = false;
			}
			string ipAddr = serverAddresses[serverAddressIndex];
			if (serverAddresses.Length > 1)
			{
				serverAddressIndex = (serverAddressIndex + 1) % serverAddresses.Length;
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
		/// <returns> - the SSLSocket, or null if it could not be created </returns>
		public Socket createSSLSocket(string str)
		{
			if (ctiImpl.ctiImplDebugTraceEnabled())
			{
				ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append("Provider.createSSLSocket: creating SSLSocket with UserName=").Append(userName).Append(" InstanceID=").Append(instanceId).Append(" CAPFServer=").Append(capfServer).Append(" certificatePath=").Append(certificatePath).ToString());
			}

			SSLSocket socket = null;
			java.lang.StringBuffer traceBuff = new java.lang.StringBuffer();
			SSLSocketFactory factory = JTAPISSLSocketFactory.getFactoryInstance(certificatePath, certificatePassword, capfServer, userName, instanceId, traceBuff, useFipsMode);
			if (ctiImpl.ctiImplDebugTraceEnabled())
			{
				ctiImpl.ctiImplDebugTrace(new System.Text.StringBuilder().Append(this).Append(traceBuff.toString()).ToString());
			}

			try
			{
				string[] enabledProtocols = new string[] {"TLSv1.2", "TLSv1.1", "TLSv1"};
				string[] enabledCipherSuites = new string[] {"TLS_RSA_WITH_AES_128_CBC_SHA"};
				socket = (SSLSocket)factory.createSocket();

				InetSocketAddress sockAddress = new InetSocketAddress(str, WELL_KNONW_TLS_SERVER_PORT);
				if (connectTimeout == 0)
				{
					socket.connect(sockAddress);
				}
				else
				{
					socket.connect(sockAddress, connectTimeout * 1000);
				}

				JTAPITLSHandshakeCompletedListener hsListener = new JTAPITLSHandshakeCompletedListener(ctiImpl);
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
				// No need to promote the exception here. Promotion of the exception is handled in the calling layer
				ctiImpl.errorTrace(new System.Text.StringBuilder().Append(this).Append("provider.createSSLSocket: Caught exception while creating  socket").Append(t).ToString());
				logApplicationException(t);
			}
			return socket;
		}

		/// <returns> a string which contains the application information </returns>
		public virtual string getAppInfo()
		{
			return (appInfo);
		}

		/// <summary>
		/// Return the next request sequence number. </summary>
		internal int getRequestID()
		{
			return (requestCounter.getSequenceNumber());
		}

		/// <summary>
		/// Create provider-level filter: device registration, directory change,
		/// device configuration change and extension mobility login status events.
		/// </summary>
		private ProviderEventFilter getProviderEventFilter()
		{
			ProviderEventFilter providerEventFilter = new ProviderEventFilter();
			providerEventFilter.deviceRegistered = true;
			providerEventFilter.deviceUnregistered = providerObserver.getDeviceRegisteredEnabled();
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
			if (shuttingDown || !socketConnected)
			{
				throw new OutOfServiceException();
			}
			try
			{
				responseTable.addRequest(request.sequenceNumber);
				sendMessage(request);

				return (request.sequenceNumber);
			}
			catch (Exception ex)
			{
				ThrowableHandler.check(ToString(), ex, ctiImpl.tracer);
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
				throw new NoClassDefFoundError().initCause(cnfe);
			}
		}

		/// <returns> true if connected transfer and conference are supported </returns>
		public virtual bool canSupportConnectedTransferConference()
		{
			return (providerCapabilityMask & 1) != 0;
		}

		/// <returns> true if Terminal Observing in Roll-Over mode is supported </returns>
		public virtual bool canObserveTerminalsWithRollOverMode()
		{
			return (providerCapabilityMask & 2) != 0;
		}
	}
}
