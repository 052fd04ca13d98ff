/*
 * Runs one certificate-install session with a CAPF server over TLS and reports the server's
 * requests to a CAPFServerEv listener. installCertificate stores the connection settings and calls
 * connect. connect builds a socket from a JKS store file, waits for the handshake, then starts a
 * receive thread and a queue-handler thread. handleMessage wakes the waiting installer and queues
 * known server messages in inboundQueue; handleMessageFromQueue unpacks each queued message into
 * arguments for the matching listener callback. The application answers through the send*Res
 * methods, which write synchronously on the shared output stream. sessionActive, retryPending and
 * capfEvent link the blocking wait loop to sessionEnded and delayInstallCertificate, and
 * sessionStarted must create sessionToken before sessionEnded can stop the threads.
 */
using System;
using javax.net.ssl;
using com.calranex.services.CAPFClient.protocol;
using com.calranex.services.CAPFClient.util;

namespace com.calranex.services.CAPFClient.client.implementation
{
	/// <summary> The CAPF specification explains the general protocol that is used to
	/// communicate with a CAPF client. This class provides the methods that
	/// a CAPF application needs to invoke to install/upgrade/delete/query
	/// certificates on the client.
	/// </summary>
	public sealed class CAPFClientMgrImpl : java.lang.Object, MessageHandler, CAPFClientMgr, CAPFClient, CAPFServerInt
	{
		/// <summary> Creates the manager that reports server events to the given listener.</summary>
		public CAPFClientMgrImpl(CAPFServerEv capfse)
		{
			// InitBlock runs first, so storePassphrase holds its default until a setter or
			// installCertificate is given a non-empty passphrase.
			InitBlock();
			// Every branch of handleMessageFromQueue calls this listener without a null check, so
			// a listener must be supplied.
			capfServerEv = capfse;
		}
		/// <summary> Handle the messages from the InboundQueue</summary>
		public void  handleMessageFromQueue(CAPFMessage capfm)
		{
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".handleMessageFromQueue : received Event from Queue : " + capfm);
			
			// Each branch casts to the concrete request type and turns absent optional elements
			// into 0, a zero short or null before calling the listener. The fetch-certificate
			// branch is the exception: it reads certID directly and so expects it to be present.
			if (capfm is CAPFServerAutherizationReq)
			{
				CAPFServerAutherizationReq authReq = (CAPFServerAutherizationReq) capfm;
				
				// Without a version element the listener gets version 0. Otherwise the value is
				// narrowed to a byte, keeping only its low 8 bits.
				byte ver = (byte) 0;
				if (authReq.version != null) {
					ver = (byte) authReq.version.version;
				}
				byte aType = (byte) 0;
				if (authReq.authType != null) {
					aType = (byte) authReq.authType.authType;
				}
				
				// The random bytes go to the listener as the element's array, or as null when the
				// server sent no random element.
				capfServerEv.autherizationEv(this, capfm.sessionId, ver, aType,
				                             authReq.random == null ? null : authReq.random.random);
			}
			else if (capfm is CAPFServerAbortProcReq)
			{
				capfServerEv.abortProcessEv(this, capfm.sessionId);
			}
			else if (capfm is CAPFServerDecryptReq)
			{
				capfServerEv.decryptionEv(this, capfm.sessionId,
				                          ((CAPFServerDecryptReq)capfm).dataIE == null ? null : ((CAPFServerDecryptReq)capfm).dataIE.dataBlock);
			}
			else if (capfm is CAPFServerDeleteCertReq)
			{
				CAPFServerDeleteCertReq delCertReq = (CAPFServerDeleteCertReq) capfm;
				
				// Issuer name and serial number are both null when certID is absent; otherwise
				// both come from the same certificate-ID element.
				byte[] issuerName = (delCertReq.certID == null) ? null : delCertReq.certID.issuerName;
				byte[] serialNum  = (delCertReq.certID == null) ? null : delCertReq.certID.serialNumber;
				byte reason = (byte) 0;
				if (delCertReq.reason != null) {
					reason = (byte) delCertReq.reason.reason;
				}
				
				// The reason text is decoded with the runtime's default encoding, so how non-ASCII
				// bytes read depends on the host.
				capfServerEv.deleteCertEv(this, capfm.sessionId, issuerName, serialNum, reason,
				                          delCertReq.reasonInfo == null ? null : System.Text.Encoding.Default.GetString(delCertReq.reasonInfo.reasonInfo));
			}
			else if (capfm is CAPFServerEncryptReq)
			{
				capfServerEv.encryptionEv(this, capfm.sessionId,
				                          ((CAPFServerEncryptReq)capfm).datablock == null ? null : ((CAPFServerEncryptReq)capfm).datablock.dataBlock);
			}
			else if (capfm is CAPFServerEndSessionEv)
			{
				byte reason = (byte) 0;
				if (((CAPFServerEndSessionEv) capfm).reason != null) {
					reason = (byte) ((CAPFServerEndSessionEv) capfm).reason.reason;
				}
				
				// The byte is reinterpreted as signed: reason 1 stays 1, and reason 200 becomes
				// -56. Only a reason of exactly 1 marks the install as successful, and the signed
				// value is stored as the reason.
				int reasonValue = (sbyte) reason;
				installStatus.setSuccess((reasonValue == 1));
				installStatus.setReason(reasonValue);
				
				// The install status is updated before this callback, so a listener that calls
				// getCertInstallStatus inside endSessionEv sees the new outcome.
				capfServerEv.endSessionEv(this, capfm.sessionId, reason,
				                          ((CAPFServerEndSessionEv)capfm).reasonInfo == null ? null : System.Text.Encoding.Default.GetString(((CAPFServerEndSessionEv)capfm).reasonInfo.reasonInfo));
			}
			else if (capfm is CAPFServerFetchCertReq)
			{
				capfServerEv.fetchCertEv(this, capfm.sessionId,
				                         ((CAPFServerFetchCertReq)capfm).certID.issuerName,
				                         ((CAPFServerFetchCertReq)capfm).certID.serialNumber);
			}
			else if (capfm is CAPFServerKeyGenerationReq)
			{
				// If the server omits the key-size element, 1024 is reported.
				short keySize = (short)1024;
				if (((CAPFServerKeyGenerationReq)capfm).keySize != null)
				{
					keySize = ((CAPFServerKeyGenerationReq)capfm).keySize.keySize;
				}
				capfServerEv.keyGenerationEv(this, capfm.sessionId, keySize);
			}
			else if (capfm is CAPFServerRetryLaterEv)
			{
				// A missing delay element is reported as a zero delay.
				capfServerEv.retryLaterEv(this, capfm.sessionId,
				                          ((CAPFServerRetryLaterEv)capfm).delay == null ? (short)0 : ((CAPFServerRetryLaterEv)capfm).delay.delay);
			}
			else if (capfm is CAPFServerStoreCertReq)
			{
				CAPFServerStoreCertReq scReq = (CAPFServerStoreCertReq) capfm;
				// A missing certificate-type element is reported as type 0. The certificates
				// themselves are passed as null when the certificate element is absent.
				byte certType = (byte) 0;
				if (scReq.certType != null) {
					certType = (byte) scReq.certType.certificateType;
				}
				
				capfServerEv.storeCertEv(this, capfm.sessionId, certType,
				                         ((CAPFServerStoreCertReq)capfm).cert == null ? null : ((CAPFServerStoreCertReq)capfm).cert.certs);
			}
			else if (capfm is CAPFServerStatusEnquiryReq)
			{
				capfServerEv.statusEnquiryEv(this, capfm.sessionId);
			}
			else
			{
				//I18N:ImplementationLog
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
					CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".handleMessageFromQueue : Error encounterred Undefined CAPF message from queue ");
			}
		}
		/// <summary> Installs the certificate for the given user and instance ID and blocks
		/// until the session with the CAPF server has ended.
		/// </summary>
		public void  installCertificate(System.String userName, System.String nodeName, System.String authToken, System.String capfSrv, System.String capfPort, System.String certPath, System.String strengthenSecutiyFlag)
		{
			// The port is parsed before any field is assigned, so a non-numeric capfPort throws a
			// number-format exception and leaves the earlier settings in place.
			capfPortTS = java.lang.Integer.parseInt(capfPort);
			this.userName = userName;
			this.instanceID = nodeName;
			this.authString = authToken;
			this.capfSrv = capfSrv;
			this.capfPath = certPath;
			this.strengthenSecurityFlag = strengthenSecutiyFlag;
			
			// Only a non-empty flag replaces storePassphrase; a null or empty flag keeps the
			// previous passphrase. The flag field is still overwritten, and a null or empty flag
			// makes createSSLSocket choose the store file named by the server's address.
			if (strengthenSecutiyFlag != null && !(strengthenSecutiyFlag.Length == 0))
			{
				this.storePassphrase = strengthenSecutiyFlag.ToCharArray();
			}
			
			// A new condition is created for each install. handleMessage and sessionEnded set it
			// to wake the wait loop below.
			capfEvent = new CAPFCondition();
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".instatllCertificate: user=" + userName + " InstanceID=" + nodeName + " CapfServer="+ capfSrv + " certPath=" + certPath + serverStoreName);
			
			try
			{
				connect();
			}
			catch (System.Exception e)
			{
				// Reason 2 with success false is recorded before rethrowing, so
				// getCertInstallStatus reflects the failed connection attempt.
				installStatus.setReason(2);
				installStatus.setSuccess(false);
				
				//I18N:ImplementationLogAndTrace
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".installCertificate: caught exception " + e);
				CAPFClientMgr.OUT.logException(e);
				throw e;
			}
			
			// The loop runs while a session is live or a delayed reconnect is pending. Each wait
			// lasts up to 90000 ms, and any server message or session end sets capfEvent and
			// starts a new wait. A timeout with no retry pending ends the session and so clears
			// sessionActive; a timeout during a retry only resets the condition and waits again.
			while (sessionActive || retryPending)
			{
				if (capfEvent != null && capfEvent.waitTrue(90000L))
				{
					//I18N:ImplementationLog
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : CAPFEventCondtionWait  Notified");
					// Resetting makes the next wait block until a new event arrives, instead of
					// returning at once on the old signal.
					capfEvent.reset();
					//I18N:ImplementationLog
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : CAPFEventCondtion reset");
				}
				else if (!retryPending)
				{
					//I18N:ImplementationLog
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : CAPF Event timeout, didn't receive any event for 3xEventTimeout, closing the session");
					// sessionEnded clears sessionActive, so the loop ends on its next check unless
					// a retry has become pending meanwhile.
					sessionEnded(this);
				}
				else
				{
					//I18N:ImplementationLog
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : waiting for retry ");
					// While delayInstallCertificate is reconnecting, a timeout is not treated as a
					// dead session.
					capfEvent.reset();
				}
			}
		}
		
		
		/*
		* Start a connection with the CAPF servers.
		*/
		public void  connect()
		{
			try
			{
				// Only these two AES-128 CBC suites and only TLS 1.2 are enabled; a server that
				// offers none of them fails the handshake.
				System.String[] sArry = new System.String[]{"TLS_RSA_WITH_AES_128_CBC_SHA", "TLS_DHE_RSA_WITH_AES_128_CBC_SHA"};
				System.String[] sArry1 = new System.String[]{"TLSv1.2"};
				// createSSLSocket records reason 2 and rethrows on store or connection errors; the
				// catch below then rewraps what it throws.
				ssl = createSSLSocket(this.capfSrv, this.capfPortTS);
				CAPFHandshakeCompletedListener hsList = new CAPFHandshakeCompletedListener();
				ssl.addHandshakeCompletedListener(hsList);
				ssl.setEnabledProtocols(sArry1);
				ssl.setNeedClientAuth(false);
				ssl.setEnabledCipherSuites(sArry);
				
				// The handshake runs on its own thread, which is handed capfHandShake, so this
				// thread can limit its wait to 90000 ms.
				CAPFCondition capfHandShake = new CAPFCondition();
				TLSHandshakeThread hsThread = new TLSHandshakeThread(this, ssl, capfHandShake);
				hsThread.start();
				
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".connect : going to wait for handShake completion");
				// On timeout the handshake thread is shut down and a RuntimeException is thrown.
				// The catch below turns it into one with the fixed connection-failure suffix.
				if (capfHandShake.waitTrue(90000L))
				{
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".connect : successfully completed handShake ");
				}
				else
				{
					hsThread.shutdown();
					//I18N:ImplementationLogAndTrace
					CAPFClientMgr.OUT.errorTrace((System.Object) this + ".connect : CAPF Server not responding handShake Timeout  occurred ");
					throw new java.lang.RuntimeException(" CAPF Server not responding, handShake Timeout occurred");
				}
				
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
					CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".connect : successfully connected to CAPF");
				// The message streams are wrapped only after a successful handshake. The handler
				// thread drains inboundQueue, which handleMessage fills from the receive thread.
				inboundThread = new CAPFEventHandlerThread(this, inboundQueue);
				receiveThread = new CAPFReceiveThread(new CAPFMessageInputStream(ssl.getInputStream()), this);
				
				capfMessage = new CAPFMessageOutputStream(ssl.getOutputStream());
				capfMessage.flush();
				
				// The queue consumer starts before the receiver, so it is already running when the
				// first message is queued.
				inboundThread.start();
				receiveThread.start();
				// sessionActive becomes true only when every earlier step has succeeded; if any of
				// them throws, the flag keeps its previous value.
				sessionActive = true;
			}
			catch (System.Exception e)
			{
				// Exceptions are rewrapped by category: unknown-host and connect errors get the
				// server name in front of their text, other IO errors keep only their type, and
				// everything else becomes a RuntimeException ending in a fixed failure phrase.
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".connect : caught exception " + e);
				CAPFClientMgr.OUT.logException(e);
				
				if (e is java.net.UnknownHostException)
				{
					throw new java.net.UnknownHostException(capfSrv + " " + System.Convert.ToString(e));
				}
				else if (e is java.net.ConnectException)
				{
					throw new java.net.ConnectException(capfSrv + " " + System.Convert.ToString(e));
				}
				else if (e is java.io.IOException)
				{
					throw new java.io.IOException(System.Convert.ToString(e));
				}
				else
				{
					throw new java.lang.RuntimeException(System.Convert.ToString(e) + " " + "CAPF Connection to server failed");
				}
			}
		}
		
		/// <summary> Invoked when a session failed or successfully ended. Stops the receive
		/// and inbound queue threads and closes the message stream.
		/// </summary>
		public void  sessionEnded(System.Object obj)
		{
			/*!
			 * CR17777 set sessionActive to false to ensure that it is not taking some previous
			 * value and the waiting installCertificate loop gets a chance to finish
			 */
			sessionActive = false;
			
			// Setting the condition wakes installCertificate's wait at once, instead of after its
			// 90 s timeout, so the cleared sessionActive is seen right away.
			if (capfEvent != null)
				capfEvent.set();
			
			// Teardown runs only when sessionToken.take() returns true. The token is created in
			// sessionStarted, which must therefore have run before any call to this method.
			if (sessionToken.take())
			{
				if (receiveThread != null)
				{
					// The receive thread is interrupted before the output stream is closed and
					// before it is shut down further below.
					receiveThread.interruptMe();
				}
				try
				{
					// A failure while closing the stream is only logged, so the thread shutdowns
					// below still run.
					capfMessage.close();
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sessionEnded : Session ended ");
				}
				catch (System.Exception e)
				{
					
					CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sessionEnded :  Got exception while closing messageStream : " + e);
					CAPFClientMgr.OUT.logException(e);
				}
				try
				{
					CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sessionEnded : " + java.lang.Thread.currentThread().getName() + " shuting down receive thread ");
					if (receiveThread != null)
					{
						receiveThread.shutdown();
					}
					// receiveThread is cleared on every path, so a later call finds it null and
					// skips the interrupt and shutdown.
					receiveThread = null;
				}
				catch (System.Exception s)
				{
					
					CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sesssionEnded :  caught exception " + s);
					CAPFClientMgr.OUT.logException(s);
					com.calranex.cti.util.ThrowableHandler.check(this.ToString(), s, CAPFClientMgr.OUT.capfDebug);
					receiveThread = null;
				}
				finally
				{
					receiveThread=null;
				}
				
				
				/*
				* Shudown the inbound queue
				*/
				try
				{
					// Stops the consumer of inboundQueue. Errors are logged, and the reference is
					// cleared on every path, as for the receive thread.
					if (inboundThread != null)
						inboundThread.shutdown();
					inboundThread = null;
				}
				catch (System.Exception e)
				{
					
					CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sesssionEnded :  caught exception " + e);
					CAPFClientMgr.OUT.logException(e);
					com.calranex.cti.util.ThrowableHandler.check(this.ToString(), e, CAPFClientMgr.OUT.capfDebug);
				}
				finally
				{
					inboundThread = null;
				}
			}
		}
		
		/*
		* Create SSLSocket using SSLContext. The server key store is used for
		* both key management and trust management.
		*/
		private SSLSocket createSSLSocket(System.String capfSrv, int capfPort)
		{
			
			System.String serveCertFile = null;
			java.net.InetAddress inetAddr;
			SSLContext ctx;
			SSLSocketFactory factory;
			try
			{
				// Resolving the host first makes an unknown name fail here. The resolved address
				// also names the default store file.
				inetAddr = java.net.InetAddress.getByName(capfSrv);
				
				if (strengthenSecurityFlag != null && !(strengthenSecurityFlag.Length == 0))
				{
					serveCertFile = (System.String) (capfPath + serverStoreName + "-" + this.userName + "-" + this.instanceID);
				}
				else
				{
					serveCertFile = (System.String) (capfPath + serverStoreName + "-" + inetAddr.getHostAddress());
				}
				
				ctx = SSLContext.getInstance("TLS");
				
				// The key and trust manager algorithm is SunX509 unless the java.vendor property
				// contains the checked vendor text, in which case the alternative X509 name is
				// used.
				System.String sunString = "SunX509";
				if (java.lang.System.getProperty("java.vendor").IndexOf("IBM", System.StringComparison.Ordinal) != - 1)
				{
					sunString = "IbmX509";
				}
				
				CAPFClientMgr.OUT.errorTrace((System.Object) this + "Vendor = " + java.lang.System.getProperty("java.vendor"));
				CAPFClientMgr.OUT.errorTrace((System.Object) this + "Sting = " + sunString);
				
				KeyManagerFactory kmf = KeyManagerFactory.getInstance(sunString);
				// One JKS store serves as both key store and trust store: its private keys feed
				// the key manager, and its certificates decide which server certificates are
				// accepted.
				java.security.KeyStore ks = java.security.KeyStore.getInstance("JKS");
				TrustManagerFactory tmf = TrustManagerFactory.getInstance(sunString);
				java.io.FileInputStream fi;
				fi = new java.io.FileInputStream(serveCertFile);
				try
				{
					// The stream is closed in finally, so the file handle is released even when
					// the passphrase is wrong or the store cannot be read.
					ks.load(fi, storePassphrase);
				}
				finally
				{
					fi.close();
				}
				
				// The same passphrase opens the store and its private keys, so the two must match.
				kmf.init(ks, storePassphrase);
				tmf.init(ks);
				// Passing null as the random source lets the TLS provider use its default.
				ctx.init(kmf.getKeyManagers(), tmf.getTrustManagers(), null);
				factory = ctx.getSocketFactory();
				
			}
			// Catch all the exception and raise it to the caller. The class that
			// implements the call back has to deal with it.
			catch (System.Exception e)
			{
				// Any failure while loading the store or building the context records reason 2
				// with success false, then propagates to connect.
				installStatus.setSuccess(false);
				installStatus.setReason(2);
				
				//I18N:ImplementationLogAndTrace
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".createSSLSocket : ServerCertFile =" + serveCertFile);
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".createSSLSocket : Caught exception :" + e);
				throw e;
			}
			
			SSLSocket socket;
			
			try
			{
				// Creating the socket connects to capfSrv and capfPort by host name. A failure
				// here also records reason 2 before propagating.
				socket = (SSLSocket) factory.createSocket(capfSrv, capfPort);
			}
			catch (System.Exception e)
			{
				installStatus.setSuccess(false);
				installStatus.setReason(2);
				throw e;
			}
			
			
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".creatSSLSocket: created SSL Socket successfully");
			return socket;
		}
		
		/// <summary> Synchronously sends a message to the CAPF server.</summary>
		private void  sendMessage(CAPFMessage capfm)
		{
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendMessage : " + java.lang.Thread.currentThread().getName() + " sending: " + capfm);
			try
			{
				// The write and flush run on the caller's thread, on the stream created in
				// connect. Every send*Res method catches the rethrown IOException and only logs
				// it, so a failed write never reaches the application.
				capfMessage.write(capfm);
				capfMessage.flush();
			}
			catch (java.io.IOException e)
			{
				//I18N:ImplementationLogAndTrace
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sendMessage:  caught exception " + e);
				throw e;
			}
			
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendMessage:  successfully sent " + capfm.GetType().FullName);
		}
		
		/// <summary> Install the certificate on the client. This method remains for legacy
		/// reasons the 7 arg method should be used instead of this.
		/// </summary>
		public void  installCertificate(System.String userName, System.String instanceID, System.String authString, System.String capfServer, System.String capfPort, System.String certPath)
		{
			// Passing a null flag keeps the current storePassphrase and makes createSSLSocket use
			// the store file named by the server's address.
			installCertificate(userName, instanceID, authString, capfServer, capfPort, certPath, null);
		}
		public CAPFCertInstallStatus getCertInstallStatus()
		{
			return installStatus;
		}
		public void  setCertStorePassphrase(System.String passphrase)
		{
			// A null or empty passphrase clears the flag, which switches to the address-named
			// store file, but leaves storePassphrase as it was.
			strengthenSecurityFlag = passphrase;
			if (passphrase != null && passphrase.Length != 0)
			{
				this.storePassphrase = passphrase.ToCharArray();
			}
		}
		public void  setServerCertStoreName(System.String storeName, System.String passphrase)
		{
			// The store name becomes the prefix of every store file name built in createSSLSocket.
			serverStoreName = storeName;
			strengthenSecurityFlag = passphrase;
			if (passphrase != null && passphrase.Length != 0)
			{
				this.storePassphrase = passphrase.ToCharArray();
			}
		}
		public void  installCertificate()
		{
			// This form uses only the values given to the setters. It records no install status
			// itself, although createSSLSocket still does for its own failures.
			capfEvent = new CAPFCondition();
			try
			{
				connect();
			}
			catch (System.Exception e)
			{
				// Any connect failure is rethrown as a plain exception that carries only the
				// original message text.
				throw new java.lang.Exception(System.Convert.ToString(e));
			}
			
			// Same wait loop as the seven-argument form: a 90 s inactivity timeout ends the
			// session unless a retry is pending.
			while (sessionActive || retryPending)
			{
				if (capfEvent != null && capfEvent.waitTrue(90000L))
				{
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : CAPFEventCondtionWait  Notified");
					capfEvent.reset();
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : CAPFEventCondtion reset");
				}
				else if (!retryPending)
				{
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : CAPF Event timeout, didn't receive any event for 3xEventTimeout, closing the session");
					sessionEnded(this);
				}
				else
				{
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
						CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".installCertificate : waiting for retry ");
					capfEvent.reset();
				}
			}
		}
		public void  setCAPFPort(System.String port)
		{
			// A non-numeric port throws here and leaves the previous port unchanged.
			this.capfPortTS = java.lang.Integer.parseInt(port);
		}
		public int getCAPFPort()
		{
			return capfPortTS;
		}
		public void  setCertificatePath(System.String path)
		{
			this.capfPath = path;
		}
		public System.String getCertificatePath()
		{
			return capfPath;
		}
		public void  setCAPFServer(System.String server)
		{
			this.capfSrv = server;
		}
		public System.String getCAPFServer()
		{
			return capfSrv;
		}
		public void  setUserName(System.String name)
		{
			this.userName = name;
		}
		public System.String getUserName()
		{
			return this.userName;
		}
		public void  setInstanceID(System.String id)
		{
			this.instanceID = id;
		}
		public System.String getInstanceID()
		{
			return this.instanceID;
		}
		public void  setAutherizationString(System.String authString)
		{
			this.authString = authString;
		}
		public System.String getAutherizationString()
		{
			return this.authString;
		}
		
		public void  abortInstallCertificate()
		{
			// The session is only ended on this side: the threads stop and the stream closes, and
			// no message is sent to the server.
			sessionEnded(this);
		}
		
		/// <summary> Call back made by the installCertificate thread indicating that the
		/// request not be intiated until certain milliseconds.
		/// </summary>
		public void  delayInstallCertificate(long delayInterval)
		{
			/*I18N:Note*/
			retryPending = true;
			
			// retryPending is set before sessionEnded, so the woken wait loop keeps looping
			// through the delay instead of exiting.
			sessionEnded(this);
			// Nothing else holds this new condition, so the wait serves as a pause of
			// delayInterval milliseconds before reconnecting.
			CAPFCondition capfCondition = new CAPFCondition();
			//I18N:ImplementationLog
			if (capfCondition.waitTrue(delayInterval) && CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".delayInstallCertificate :  Finished re-connect timeout");
			
			// There are up to three connect attempts with no pause between them. On success
			// attemptNum is set to 3 to leave the loop; for example fail, fail, succeed uses
			// attempts 0, 1 and 2.
			for (int attemptNum = 0; attemptNum < 3; attemptNum++)
			{
				try
				{
					connect();
					retryPending = false;
					attemptNum = 3;
				}
				catch (System.Exception e)
				{
					//I18N:ImplementationLog
					CAPFClientMgr.OUT.errorTrace((System.Object) this + ".delayInstallCertificate : attempt number=" + attemptNum + " Re-Trying to connect to CAPF: Got exception : " + e);
					CAPFClientMgr.OUT.logException(e);
				}
			}
			// retryPending is cleared whether or not any attempt connected, so after three
			// failures the wait loop ends once it sees sessionActive is false.
			retryPending = false;
		}
		
		
		/// <summary> Get the version of the CAPF protocol for the messages sent to the
		/// CAPFServer.
		/// </summary>
		public byte getCAPFProtocolVersion()
		{
			// The protocol version is narrowed to a byte for the caller.
			return (byte) CAPFMessage.getVersion();
		}
		
		/// <summary> Start the session with the CAPF server</summary>
		public void  sessionStarted(System.Object obj)
		{
			// sessionEnded tears down only through this token, so it must exist before any session
			// end, and each session start replaces it.
			sessionToken = new CAPFToken();
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sessionStarted:  session started ");
		}
		
		/// <summary> Invoked by the ReceiveThread when a message is received from the
		/// CAPFServer. Known messages are put into the inbound queue.
		/// </summary>
		public void  handleMessage(System.Object obj, CAPFMessage capfm)
		{
			// Any server message, known or not, wakes installCertificate's wait, which restarts
			// its 90 s inactivity timeout.
			if (capfEvent != null)
				capfEvent.set();
			
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".handleMessage :  received Event from Server: " + capfm);
			
			// Only the eleven server message types that handleMessageFromQueue dispatches are
			// queued. Anything else throws UnknownMessageException back to the calling thread.
			if ((capfm is CAPFServerAutherizationReq) || (capfm is CAPFServerAbortProcReq) || (capfm is CAPFServerDecryptReq) || (capfm is CAPFServerDeleteCertReq) || (capfm is CAPFServerEncryptReq) || (capfm is CAPFServerEndSessionEv) || (capfm is CAPFServerFetchCertReq) || (capfm is CAPFServerKeyGenerationReq) || (capfm is CAPFServerRetryLaterEv) || (capfm is CAPFServerStoreCertReq) || (capfm is CAPFServerStatusEnquiryReq))
			{
				//put the msg into the queue.
				inboundQueue.put(capfm);
			}
			else
			{
				//I18N:ImplementationLog
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
					CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".handleMessage :  undefined CAPF message ");
				throw new com.calranex.services.CAPFClient.protocol.UnknownMessageException(capfm);
			}
		}
		public void  sendAuthRes(int sessionId, byte version, byte reason, System.String reasonInfo, System.String deviceName, System.String extraInfo)
		{
			int ver = (int) (version);
			int reasonType = (int) (reason);
			// authString, reasonInfo and deviceName must be non-null. Each length field is the
			// string's character count, so the strings are expected to encode to one byte per
			// character.
			com.calranex.services.CAPFClient.protocol.CAPFAutherizationStringIE cIE = new com.calranex.services.CAPFClient.protocol.CAPFAutherizationStringIE(System.Text.Encoding.Default.GetBytes(authString), (short) System.Convert.ToInt32(authString.Length));
			// The version and reason elements each declare length 1, the size of their single
			// byte.
			com.calranex.services.CAPFClient.protocol.CAPFVersionIE versionIE = new com.calranex.services.CAPFClient.protocol.CAPFVersionIE((byte) ver, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte) reasonType, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) System.Convert.ToInt32(reasonInfo.Length));
			com.calranex.services.CAPFClient.protocol.CAPFDeviceIDIE deviceIE = new com.calranex.services.CAPFClient.protocol.CAPFDeviceIDIE(System.Text.Encoding.Default.GetBytes(deviceName), (short) System.Convert.ToInt32(deviceName.Length));
			com.calranex.services.CAPFClient.protocol.CAPFClientAutherizationRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientAutherizationRes(sessionId, versionIE, reasonIE, reasonInfoIE, deviceIE, cIE);
			
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendAuthRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				// A failed send is logged only at debug level and not rethrown.
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendAuthRes : Got IOException while sending authRes : " + System.Convert.ToString(e));
			}
		}
		/// <summary> Invoked by the CAPFHook implementation to send the key generation response
		/// to the CAPFServer.
		/// </summary>
		public void  sendKeyGenRes(int sessionId, byte reason, System.String reasonInfo, com.evreren.jsafe.JSAFE_PublicKey publicKey)
		{
			int compVersion = (int) (reason);
			int keyLengthTemp = (int)0;
			
			try
			{
				// The key length is the byte size of the first BER-encoded RSA public key element.
				// If extraction fails the length stays 0 and the response is still sent.
				byte[] keyData = publicKey.getKeyData("RSAPublicKeyBER")[0];
				keyLengthTemp = (short)keyData.Length;
			}
			catch (System.Exception e)
			{
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendKeyGenRes: caught exception" + e);
			}
			
			com.calranex.services.CAPFClient.protocol.CAPFPublicKeyIE keyIE = new com.calranex.services.CAPFClient.protocol.CAPFPublicKeyIE(publicKey, (short) keyLengthTemp);
			// The reason byte passes through an int and back to a byte unchanged.
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte) compVersion, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) System.Convert.ToInt32(reasonInfo.Length));
			com.calranex.services.CAPFClient.protocol.CAPFClientKeyGenerationRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientKeyGenerationRes(sessionId, reasonIE, reasonInfoIE, keyIE);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendKeyGenRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sendKeyGenRes : Got IOException while sending keyGenRes : " + System.Convert.ToString(e));
			}
		}
		
		/// <summary> Invoked by the CAPFHook implementation to send the encryption response
		/// to the CAPFServer.
		/// </summary>
		public void  sendEncryptRes(int sessionId, byte reason, System.String reasonInfo, byte[] data)
		{
			int compVersion = (int) (reason);
			// data must be non-null. Its length is stored as a short, so blocks are expected to be
			// at most 32767 bytes.
			com.calranex.services.CAPFClient.protocol.CAPFDataBlockIE dataIE = new com.calranex.services.CAPFClient.protocol.CAPFDataBlockIE(data, (short) data.Length);
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte) compVersion, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) System.Convert.ToInt32(reasonInfo.Length));
			com.calranex.services.CAPFClient.protocol.CAPFClientEncryptRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientEncryptRes(sessionId, reasonIE, reasonInfoIE, dataIE);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendEncryptRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace("sendEncryptRes : Got IOException while sending encryptRes : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
		}
		
		/// <summary> Invoked by the CAPFHook implementation to send the decryption result to the
		/// CAPFServer.
		/// </summary>
		public void  sendDecryptRes(int sessionId, byte reason, System.String reasonInfo, byte[] data)
		{
			com.calranex.services.CAPFClient.protocol.CAPFDataBlockIE dataIE = new com.calranex.services.CAPFClient.protocol.CAPFDataBlockIE(data, (short) data.Length);
			// Unlike the other responses, the reason byte is passed straight into the element.
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE(reason, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) System.Convert.ToInt32(reasonInfo.Length));
			com.calranex.services.CAPFClient.protocol.CAPFClientDecryptRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientDecryptRes(sessionId, dataIE, reasonIE, reasonInfoIE);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendDecryptRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace(" sendDecryptRes : Got IOException while sending decryptRes : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
		}
		
		/// <summary> Invoked by the CAPFHook implementation to send the store certificate result
		/// to the CAPFServer.
		/// </summary>
		public void  sendStoreCertRes(int sessionId, byte reason, System.String reasonInfo)
		{
			int compVersion = (int) (reason);
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte) compVersion, (short) 1);
			// The length is the character count of reasonInfo, which equals the encoded byte count
			// only for one-byte characters.
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) reasonInfo.Length);
			com.calranex.services.CAPFClient.protocol.CAPFClientStoreCertRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientStoreCertRes(sessionId, reasonIE, reasonInfoIE);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendStoreCertRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace(" sendStoreCertRes:  Got IOException while sending storeCertRes : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
		}
		/// <summary> Invoked by the CAPFHook implementation to send the the fetch certificate
		/// response to CAPFServer.
		/// </summary>
		public void  sendFetchCertRes(int sessionId, byte reason, System.String reasonInfo, byte certificateType, java.security.cert.X509Certificate[] certificates)
		{
			int compVersion = (int) (reason);
			int certType = (int) (certificateType);
			// cLen starts at 1 and adds 2 plus the DER length of each certificate. Two
			// certificates of 800 and 1000 bytes give 1 + 802 + 1002 = 1805. certificates must be
			// non-null.
			int cLen = 1;
			
			try
			{
				
				for (int index = 0; index < certificates.Length; index++)
				{
					// If a certificate fails to encode, the loop stops and the total counted so
					// far is sent as the element length.
					cLen = (short) (cLen + (2 + ((short) certificates[index].getEncoded().Length)));
				}
			}
			catch (java.security.cert.CertificateEncodingException e)
			{
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sendFetchCertRes : Got Certificate Encoding Exception : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
			
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte) compVersion, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) System.Convert.ToInt32(reasonInfo.Length));
			com.calranex.services.CAPFClient.protocol.CAPFCertificateTypeIE certTypeIE = new com.calranex.services.CAPFClient.protocol.CAPFCertificateTypeIE((byte) certType, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFCertificateIE certIE = new com.calranex.services.CAPFClient.protocol.CAPFCertificateIE(certificates, (short) cLen);
			com.calranex.services.CAPFClient.protocol.CAPFClientFetchCertRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientFetchCertRes(sessionId, reasonIE, reasonInfoIE, certTypeIE, certIE);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendFetchCertRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sendFetchCertRes : Got IOException while sending fetchCertRes : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
		}
		/// <summary> Invoked by the CAPFHook implementation to send the delete certificate
		/// response to the CAPFServer.
		/// </summary>
		public void  sendDelCertRes(int sessionId, byte[] issuerName, byte[] serialNumber, byte reason, System.String reasonInfo)
		{
			int compVersion = (int) (reason);
			// A null issuer or serial counts as length 0. cLen = 2 + issuer + 1 + serial, so a
			// 20-byte issuer and a 16-byte serial give 39.
			int issuerNameLen = (issuerName != null) ? (short) issuerName.Length : 0;
			int serialNumLen = (serialNumber != null) ? (short) serialNumber.Length : 0;
			int cLen = (short) (2 + issuerNameLen + 1 + serialNumLen);
			
			com.calranex.services.CAPFClient.protocol.CAPFCertificateIDIE certIDIE = new com.calranex.services.CAPFClient.protocol.CAPFCertificateIDIE(issuerName, serialNumber, (short) cLen);
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte) compVersion, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) System.Convert.ToInt32(reasonInfo.Length));
			com.calranex.services.CAPFClient.protocol.CAPFClientDeleteCertRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientDeleteCertRes(sessionId, certIDIE, reasonIE, reasonInfoIE);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendDelCertRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sendDelCertRes : Got IOException while sending delCertRes : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
		}
		/// <summary> Invoked by the CAPFHook implementation to send the abort process response to
		/// the CAPFServer.
		/// </summary>
		public void  sendAbortProcRes(int sessionId)
		{
			// The abort response carries only the session id, with no reason or reason text.
			com.calranex.services.CAPFClient.protocol.CAPFClientAbortProcRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientAbortProcRes(sessionId);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendAbortProcRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sendAbortProcRes : Got IOException while sending abortProcRes : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
		}
		
		/// <summary> Invoked by the CAPFHook implementation to send the status request response
		/// to the CAPFServer.
		/// </summary>
		public void  sendStatusRes(int sessionId, byte reason, System.String reasonInfo)
		{
			int reasonType = (int) (reason);
			// The reason byte is widened and narrowed back unchanged; the reason element declares
			// length 1.
			com.calranex.services.CAPFClient.protocol.CAPFReasonIE reasonIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte) reasonType, (short) 1);
			com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE reasonInfoIE = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(System.Text.Encoding.Default.GetBytes(reasonInfo), (short) System.Convert.ToInt32(reasonInfo.Length));
			com.calranex.services.CAPFClient.protocol.CAPFClientStatusEnquiryRes resp = new com.calranex.services.CAPFClient.protocol.CAPFClientStatusEnquiryRes(sessionId, reasonIE, reasonInfoIE);
			//I18N:ImplementationLog
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				CAPFClientMgr.OUT.capfDebugTrace((System.Object) this + ".sendStatusRes: sending response[ sessionId=" + sessionId + " ]");
			try
			{
				sendMessage(resp);
			}
			catch (java.io.IOException e)
			{
				CAPFClientMgr.OUT.errorTrace((System.Object) this + ".sendStatusRes : Got IOException while sending statusRes : " + System.Convert.ToString(e));
				CAPFClientMgr.OUT.logException(e);
			}
		}
		
		private void  InitBlock()
		{
			// This default opens the JKS store and its keys unless a non-empty passphrase is
			// supplied later.
			storePassphrase = "<keystore-passphrase>".ToCharArray();
		}
		/// <summary>
		/// Set true at the end of a successful connect and false in sessionEnded; both
		/// installCertificate wait loops keep running while it is true.
		/// </summary>
		private bool sessionActive = false;
		/// <summary>
		/// The TLS socket from createSSLSocket; connect takes the receive and send streams from it.
		/// </summary>
		private javax.net.ssl.SSLSocket ssl = null;
		private CAPFReceiveThread receiveThread;
		
		private CAPFEventHandlerThread inboundThread;
		private CAPFMessageOutputStream capfMessage;
		/// <summary>
		/// Signalled by handleMessage and sessionEnded, and waited on and reset by the
		/// installCertificate loops.
		/// </summary>
		private CAPFCondition capfEvent;
		/// <summary> Queue to handle events from the Inbound Responses and Events</summary>
		/*NOCCLINT*/ /*NOI18N*/ 
		private CAPFMessageQueue inboundQueue = new CAPFMessageQueue();
		
		/// <summary> A point for COMPONENT apps</summary>
		/*NOCCLINT*/ /*NOI18N*/ 
		private CAPFServerEv capfServerEv;
		private System.String authString;
		/// <summary>
		/// Stays null until sessionStarted runs, and sessionEnded calls take() on it without a null
		/// check.
		/// </summary>
		private CAPFToken sessionToken = null;
		/// <summary>
		/// The default port, replaced by setCAPFPort or by the seven-argument installCertificate.
		/// </summary>
		private int capfPortTS = 3804;
		private System.String serverStoreName = "JtapiServerKeyStore";
		private char[] storePassphrase;
		/// <summary>
		/// When non-empty, the store file is named by user and instance; when null or empty, by the
		/// server's IP address.
		/// </summary>
		private System.String strengthenSecurityFlag = null;
		
		/// <summary> Holds certificate install status</summary>
		/*NOCCLINT*/ /*NOI18N*/ 
		private CAPFCertInstallStatusImpl installStatus = new CAPFCertInstallStatusImpl();
		/// <summary> Serve Certificate Path.</summary>
		private System.String capfPath;
		/// <summary> Set while a delayed re-connect to the server is pending</summary>
		/*NOCCLINT*/ /*NOI18N*/ 
		private bool retryPending = false;
		/// <summary> CAPF Server Host Name</summary>
		/*NOCCLINT*/ /*NOI18N*/ 
		private System.String capfSrv;
		/// <summary> CTI Enduser Name.This represents the UserName associated with the
		/// enduser requesting certificate installation or upgrade.
		/// </summary>
		/*NOCCLINT*/ /*NOI18N*/ 
		private System.String userName;
		/// <summary> Line certificate instance ID. This is a number between 1-3 that
		/// identifies the specific line, third-party user device or
		/// extension being referenced by this request
		/// </summary>
		/*NOCCLINT*/ /*NOI18N*/ 
		private System.String instanceID;
	}
}
