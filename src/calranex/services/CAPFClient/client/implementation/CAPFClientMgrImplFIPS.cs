/*
 * Runs the client side of a certificate-install exchange with a CAPF server over TLS 1.2, and
 * turns each server request into a callback on the CAPFServerEv given to the constructor. An
 * installCertificate overload stores settings, calls connect, then blocks in a watchdog loop.
 * connect builds the socket from a PKCS12 store, waits for the handshake, and starts a receive
 * thread and a queue thread. handleMessage wakes the watchdog and puts known messages into
 * messageQueue, which is shared with the queue thread; handleMessageFromQueue maps each one to a
 * callback. The send*Res methods answer on the shared output stream, and sessionEnded tears the
 * session down.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using IKVM.Runtime;

#pragma warning disable 1684, 0164, 0219

namespace com.calranex.services.CAPFClient.client.implementation {
    [Implements(new string[] { "com.calranex.services.CAPFClient.client.implementation.MessageHandler", "com.calranex.services.CAPFClient.client.CAPFClientMgr", "com.calranex.services.CAPFClient.client.CAPFServerIntFIPS" })]
    [SourceFile("CTQF")]
    public sealed class CAPFClientMgrImplFIPS : java.lang.Object, MessageHandler, CAPFClientMgr, CAPFClient, CAPFServerIntFIPS {
        // Directory prefix that is joined directly to serverCertStoreName with no separator added,
        // so it must end with its own path separator.
        private string certificatePath;
        private string capfServer;
        // Becomes part of the key store file name, but only while a non-empty store passphrase is
        // set.
        private string userName;
        // Sits after userName in the key store file name, again only while a non-empty passphrase
        // is set.
        private string instanceId;
        // True from the end of a successful connect until sessionEnded runs. Together with
        // retryPending it decides whether the installCertificate wait loop keeps running.
        private bool sessionActive = false;
        // Built by createSSLSocket for each connect; its streams feed receiveThread and
        // messageOutputStream.
        private javax.net.ssl.SSLSocket sslSocket;
        // Created in connect around the socket's input stream with this instance as handler;
        // sessionEnded interrupts it, shuts it down and sets it to null.
        private CAPFReceiveThread receiveThread;
        // Created in connect over messageQueue; sessionEnded shuts it down and sets it to null.
        private CAPFEventHandlerThreadFIPS queueThread;
        // Every send*Res call writes through this stream by way of sendMessage. sessionEnded
        // closes it, and the next connect replaces it.
        private com.calranex.services.CAPFClient.protocol.CAPFMessageOutputStream messageOutputStream;
        // Watchdog signal for the install loop: handleMessage and sessionEnded set it, and
        // installCertificate waits on it and resets it. It stays null until an installCertificate
        // overload creates it, so early signals are skipped by the null checks.
        private com.calranex.services.CAPFClient.util.CAPFCondition eventCondition;
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly com.calranex.services.CAPFClient.util.CAPFMessageQueue messageQueue = new com.calranex.services.CAPFClient.util.CAPFMessageQueue();
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private CAPFServerEv serverEv;
        // Copied into every authorization response, so it must be non-null before sendAuthRes
        // runs, because its Length is read.
        private string authorizationString;
        // Stays null until sessionStarted runs, and sessionEnded calls take() on it.
        // sessionStarted must therefore come before any sessionEnded, including ones triggered by
        // the watchdog or by abort.
        private com.calranex.services.CAPFClient.util.CAPFToken sessionToken = null;
        // Default stem of the key store file name; setServerCertStoreName replaces it.
        private string serverCertStoreName = "JtapiServerKeyStore";
        // Opens both the key store and its private keys. Only a non-empty passphrase replaces it,
        // so a null or empty one keeps whatever value was set before.
        private char[] certStorePassphraseChars = "<cert-store-passphrase>".ToCharArray();
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly CAPFCertInstallStatusImpl installStatus = new CAPFCertInstallStatusImpl();
        // Set by delayInstallCertificate while it reconnects. It keeps the install loop alive and
        // stops a watchdog timeout from ending the session again.
        private bool retryPending = false;
        // Port used by connect. It starts at 3804 until installCertificate or setCAPFPort parses a
        // new one.
        private int capfPort = 3804;
        // A non-empty value selects the user/instance key store file name. A null or empty value
        // selects the name built from the server's resolved address.
        private string certStorePassphrase = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CAPFClientMgrImplFIPS(CAPFServerEv capfse) : base() {
            serverEv = capfse;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void handleMessageFromQueue(com.calranex.services.CAPFClient.protocol.CAPFMessage capfm) {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".handleMessageFromQueue : received Event from Queue : ").append(capfm).toString());
            }
            if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerAutherizationReq) {
                com.calranex.services.CAPFClient.protocol.CAPFServerAutherizationReq authReq = (com.calranex.services.CAPFClient.protocol.CAPFServerAutherizationReq)capfm;
                // Absent elements become 0. Present ones are narrowed through a signed byte and
                // back to byte, which keeps the low 8 bits; for example, bits 0xFF become -1 as
                // sbyte and then 0xFF again as byte.
                int version = authReq.version == null ? 0 : (sbyte)authReq.version.version;
                int authType = authReq.authType == null ? 0 : (sbyte)authReq.authType.authType;
                // The random value is passed on as null when its element is missing.
                serverEv.autherizationEv(this, capfm.sessionId, (byte)version, (byte)authType, authReq.random == null
                    ? null
                    : authReq.random.random);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerAbortProcReq) {
                serverEv.abortProcessEv(this, capfm.sessionId);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerDecryptReq) {
                serverEv.decryptionEv(this, capfm.sessionId, ((com.calranex.services.CAPFClient.protocol.CAPFServerDecryptReq)capfm).dataIE == null
                    ? null
                    : ((com.calranex.services.CAPFClient.protocol.CAPFServerDecryptReq)capfm).dataIE.dataBlock);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerDeleteCertReq) {
                com.calranex.services.CAPFClient.protocol.CAPFServerDeleteCertReq deleteReq = (com.calranex.services.CAPFClient.protocol.CAPFServerDeleteCertReq)capfm;
                // Both issuerName and serialNumber become null when the certificate-ID element is
                // absent, so the callback sees either both values or neither.
                byte[] issuerName = deleteReq.certID == null ? null : deleteReq.certID.issuerName;
                byte[] serialNumber = deleteReq.certID == null ? null : deleteReq.certID.serialNumber;
                // The same narrowing as the authorization branch: 0 if absent, otherwise the low 8
                // bits.
                int reason = deleteReq.reason == null ? 0 : (sbyte)deleteReq.reason.reason;
                // The reason text is rebuilt as a string from its raw bytes, or null when the
                // element is missing.
                serverEv.deleteCertEv(this, capfm.sessionId, issuerName, serialNumber, (byte)reason, deleteReq.reasonInfo == null
                    ? null
                    : java.lang.String.newhelper(deleteReq.reasonInfo.reasonInfo));
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerEncryptReq) {
                serverEv.encryptionEv(this, capfm.sessionId, ((com.calranex.services.CAPFClient.protocol.CAPFServerEncryptReq)capfm).datablock == null
                    ? null
                    : ((com.calranex.services.CAPFClient.protocol.CAPFServerEncryptReq)capfm).datablock.dataBlock);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerEndSessionEv) {
                com.calranex.services.CAPFClient.protocol.CAPFServerEndSessionEv endReq = (com.calranex.services.CAPFClient.protocol.CAPFServerEndSessionEv)capfm;
                // Only reason 1 is recorded as success. An absent reason yields 0, which is
                // recorded as a failure.
                int res = endReq.reason == null ? 0 : (sbyte)endReq.reason.reason;
                // The status is written before the callback runs, so getCertInstallStatus already
                // reflects the end result while endSessionEv executes.
                installStatus.setSuccess(res == 1);
                installStatus.setReason(res);
                // Recomputes the same value as res for the callback argument.
                int endReason = endReq.reason == null ? 0 : (sbyte)endReq.reason.reason;
                serverEv.endSessionEv(this, capfm.sessionId, (byte)endReason, endReq.reasonInfo == null
                    ? null
                    : java.lang.String.newhelper(endReq.reasonInfo.reasonInfo));
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerFetchCertReq) {
                // This branch reads certID with no null check, so a fetch request must carry its
                // certificate-ID element.
                serverEv.fetchCertEv(this, capfm.sessionId, ((com.calranex.services.CAPFClient.protocol.CAPFServerFetchCertReq)capfm).certID.issuerName, ((com.calranex.services.CAPFClient.protocol.CAPFServerFetchCertReq)capfm).certID.serialNumber);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerKeyGenerationReq) {
                // When the key-size element is absent, 1024 is passed.
                serverEv.keyGenerationEv(this, capfm.sessionId, ((com.calranex.services.CAPFClient.protocol.CAPFServerKeyGenerationReq)capfm).keySize == null
                    ? (short)1024
                    : ((com.calranex.services.CAPFClient.protocol.CAPFServerKeyGenerationReq)capfm).keySize.keySize);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerRetryLaterEv) {
                // When the delay element is absent, a delay of 0 is passed.
                serverEv.retryLaterEv(this, capfm.sessionId, ((com.calranex.services.CAPFClient.protocol.CAPFServerRetryLaterEv)capfm).delay == null
                    ? (short)0
                    : ((com.calranex.services.CAPFClient.protocol.CAPFServerRetryLaterEv)capfm).delay.delay);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerStoreCertReq) {
                com.calranex.services.CAPFClient.protocol.CAPFServerStoreCertReq storeReq = (com.calranex.services.CAPFClient.protocol.CAPFServerStoreCertReq)capfm;
                // The certificate type becomes 0 if absent; otherwise its low 8 bits are kept, and
                // the certificate chain passes as null when its element is missing.
                int storeCertType = storeReq.certType == null ? 0 : (sbyte)storeReq.certType.certificateType;
                serverEv.storeCertEv(this, capfm.sessionId, (byte)storeCertType, storeReq.cert == null
                    ? null
                    : storeReq.cert.certs);
            } else if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerStatusEnquiryReq) {
                serverEv.statusEnquiryEv(this, capfm.sessionId);
            } else if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".handleMessageFromQueue : Error encounterred Undefined CAPF message from queue ").toString());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception", "java.io.IOException", "java.net.UnknownHostException" })]
        public void installCertificate(string str1, string str2, string str3, string str4, string str5, string str6, string str7) {
            capfPort = new java.lang.Integer(str5).intValue();
            userName = str1;
            instanceId = str2;
            authorizationString = str3;
            capfServer = str4;
            certificatePath = str6;
            certStorePassphrase = str7;
            // A null or empty passphrase still clears certStorePassphrase, which switches to the
            // address-based store name, but it keeps the earlier char array.
            if (str7 != null && str7.Length != 0) {
                certStorePassphraseChars = str7.ToCharArray();
            }
            // Replaces any condition left over from an earlier install, so the watchdog starts
            // from a new object.
            eventCondition = new com.calranex.services.CAPFClient.util.CAPFCondition();
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                // The logged path shows certificatePath and serverCertStoreName joined with no
                // separator, exactly as the file name prefix is built.
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".instatllCertificate: user=").append(str1).append(" InstanceID=").append(str2).append(" CapfServer=").append(str4).append(" certPath=").append(str6).append(serverCertStoreName).toString());
            }
            // If connect fails, installStatus gets reason 2 with success false, the exception is
            // logged, and it is rethrown, so the wait loop below never starts.
            try {
                connect();
            } catch (global::System.Exception __e) {
                global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                if (ex != null) {
                    java.lang.Exception c = (java.lang.Exception)ex;
                    installStatus.setReason(2);
                    installStatus.setSuccess(false);
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".installCertificate: caught exception ").append(c).toString());
                    CAPFClientMgr.OUT.logException(c);
                    throw c;
                }
                throw;
            }

            // Keeps waiting while a session is active or a retry is pending. Each wake-up comes
            // from a received message or from sessionEnded; a timeout with no retry pending ends
            // the session, and the next pass then exits.
            do {
                if (!sessionActive && !retryPending) {
                    break;
                }
                // waitTrue is given a timeout of 90000 and returns true when handleMessage or
                // sessionEnded has set the condition.
                if (eventCondition != null && eventCondition.waitTrue(90000L)) {
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : CAPFEventCondtionWait  Notified").toString());
                    }
                    // Resetting the condition lets the next pass wait for a new event instead of
                    // returning at once.
                    eventCondition.reset();
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : CAPFEventCondtion reset").toString());
                    }
                } else if (!retryPending) {
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : CAPF Event timeout, didn't receive any event for 3xEventTimeout, closing the session").toString());
                    }
                    sessionEnded(this);
                } else {
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : waiting for retry ").toString());
                    }
                    eventCondition.reset();
                }
            } while (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception", "java.io.IOException", "java.net.UnknownHostException" })]
        public void connect() {
            try {
                // Restricts the socket to one cipher suite and to TLSv1.2; these arrays are
                // applied to the socket below, before the handshake starts.
                string[] auths = new string[] {"TLS_RSA_WITH_AES_128_CBC_SHA"};
                string[] protocol = new string[] {"TLSv1.2"};
                sslSocket = createSSLSocket(capfServer, capfPort);
                global::com.calranex.services.CAPFClient.client.implementation.CAPFHandshakeCompletedListener handShakeListener = new CAPFHandshakeCompletedListener();
                sslSocket.addHandshakeCompletedListener(handShakeListener);
                sslSocket.setEnabledProtocols(protocol);
                sslSocket.setNeedClientAuth(false);
                sslSocket.setEnabledCipherSuites(auths);
                global::com.calranex.services.CAPFClient.util.CAPFCondition handShakeCondition = new com.calranex.services.CAPFClient.util.CAPFCondition();
                // The handshake runs on its own thread with handShakeCondition, and this thread
                // waits for that condition so that a silent server cannot block connect forever.
                global::com.calranex.services.CAPFClient.client.implementation.TLSHandshakeThreadFIPS handShaker = new TLSHandshakeThreadFIPS(this, sslSocket, handShakeCondition);
                handShaker.start();
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".connect : going to wait for handShake completion").toString());
                if (handShakeCondition.waitTrue(90000L)) {
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".connect : successfully completed handShake ").toString());
                    }
                } else {
                    // On timeout the helper thread is shut down and a RuntimeException is thrown.
                    // The catch below wraps it again, so the caller sees its text followed by "
                    // CAPF Connection to server failed".
                    handShaker.shutdown();
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".connect : CAPF Server not responding handShake Timeout  occurred ").toString());
                    throw new global::java.lang.RuntimeException(" CAPF Server not responding, handShake Timeout occurred");
                }
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                    CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".connect : successfully connected to CAPF").toString());
                }
                // Both threads and the output stream are built before either thread starts. The
                // receive thread reads CAPF messages from the socket input and reports them to
                // this instance.
                queueThread = new CAPFEventHandlerThreadFIPS(this, messageQueue);
                receiveThread = new com.calranex.services.CAPFClient.client.implementation.CAPFReceiveThread(new com.calranex.services.CAPFClient.protocol.CAPFMessageInputStream(sslSocket.getInputStream()), this);
                messageOutputStream = new com.calranex.services.CAPFClient.protocol.CAPFMessageOutputStream(sslSocket.getOutputStream());
                // Flushes the new output stream once before the threads start.
                messageOutputStream.flush();
                queueThread.start();
                receiveThread.start();
                // Set last, so a failure at any earlier step leaves sessionActive false and the
                // install loop exits at once.
                sessionActive = true;
            } catch (global::System.Exception __e) {
                // Exceptions are mapped to java.lang.Exception. Java exceptions are rethrown in
                // the forms below, and anything that does not map is rethrown unchanged.
                global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                if (ex != null) {
                    java.lang.Exception e = (java.lang.Exception)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".connect : caught exception ").append(e).toString());
                    CAPFClientMgr.OUT.logException(e);
                    // An UnknownHostException is rebuilt with capfServer and a space in front of
                    // the original text, so the message names the host that failed.
                    if (e is java.net.UnknownHostException) {
                        throw new java.net.UnknownHostException(new java.lang.StringBuffer().append(capfServer).append(" ").append(java.lang.Throwable.instancehelper_toString(e)).toString());
                    }
                    if (e is java.io.IOException) {
                        // An IOException is rebuilt with the original exception's toString as its
                        // message, which drops the cause chain.
                        throw new java.io.IOException(java.lang.Throwable.instancehelper_toString(e));
                    }
                    throw new java.lang.RuntimeException(new java.lang.StringBuffer().append(java.lang.Throwable.instancehelper_toString(e)).append(" ").append("CAPF Connection to server failed").toString());
                }
                throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sessionEnded(object obj) {
            // Clearing the flag and setting the condition come before the token check, so a
            // waiting installCertificate wakes and exits even when teardown is skipped.
            sessionActive = false;
            if (eventCondition != null) {
                eventCondition.set();
            }
            // Teardown depends on take() returning true. sessionStarted puts a new token in place
            // for each session.
            if (sessionToken.take()) {
                if (receiveThread != null) {
                    // The receive thread is interrupted before the output stream is closed.
                    receiveThread.interruptMe();
                }
                try {
                    // A failure to close the stream is logged and swallowed, so the thread
                    // shutdown steps below still run.
                    messageOutputStream.close();
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sessionEnded : Session ended ").toString());
                    }
                } catch (global::System.Exception __e) {
                    global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                    if (ex != null) {
                        java.lang.Exception e = (java.lang.Exception)ex;
                        CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sessionEnded :  Got exception while closing messageStream : ").append(e).toString());
                        CAPFClientMgr.OUT.logException(e);
                    } else
                        throw;
                }
                try {
                    // This trace is written whether or not debug tracing is enabled.
                    CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sessionEnded : ").append(java.lang.Thread.currentThread().getName()).append(" shuting down receive thread ").toString());
                    // Shutdown errors are logged and handed to ThrowableHandler.check. The finally
                    // block clears the reference in every case, so the next connect starts without
                    // the old thread.
                    if (receiveThread != null)
                        receiveThread.shutdown();
                } catch (global::System.Exception __e) {
                    global::System.Exception e = ByteCodeHelper.MapException<global::System.Exception>(__e, ByteCodeHelper.MapFlags.None);
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sesssionEnded :  caught exception ").append(e).toString());
                    CAPFClientMgr.OUT.logException(e);
                    com.calranex.cti.util.ThrowableHandler.check(base.toString(), e, CAPFClientMgr.OUT.capfDebug);
                } finally {
                    receiveThread = null;
                }

                try {
                    // The queue thread is handled the same way: its errors are logged and checked,
                    // and the reference is always cleared.
                    if (queueThread != null)
                        queueThread.shutdown();
                } catch (global::System.Exception __e) {
                    global::System.Exception e = ByteCodeHelper.MapException<global::System.Exception>(__e, ByteCodeHelper.MapFlags.None);
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sesssionEnded :  caught exception ").append(e).toString());
                    CAPFClientMgr.OUT.logException(e);
                    com.calranex.cti.util.ThrowableHandler.check(base.toString(), e, CAPFClientMgr.OUT.capfDebug);
                } finally {
                    queueThread = null;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private javax.net.ssl.SSLSocket createSSLSocket(string host, int port) {
            global::javax.net.ssl.SSLSocketFactory factory = null;
            string serverCert = null;
            try {
                // Resolution uses capfServer, and the resolved address names the store file only
                // when no passphrase is set.
                global::java.net.InetAddress address = global::java.net.InetAddress.getByName(capfServer);
                if (certStorePassphrase != null && certStorePassphrase.Length != 0) {
                    serverCert = new java.lang.StringBuffer().append(certificatePath).append(serverCertStoreName).append("-").append(userName).append("-").append(instanceId).toString();
                } else {
                    serverCert = new java.lang.StringBuffer().append(certificatePath).append(serverCertStoreName).append("-").append(address.getHostAddress()).toString();
                }
                global::javax.net.ssl.SSLContext ctx = javax.net.ssl.SSLContext.getInstance("TLS");
                string algo = "SunX509";
                // The key manager and trust manager algorithm is SunX509 unless the java.vendor
                // property contains "IBM", in which case it is IbmX509.
                if (java.lang.String.instancehelper_indexOf(java.lang.System.getProperty("java.vendor"), "IBM") != -1) {
                    algo = "IbmX509";
                }
                // The vendor and the chosen algorithm are logged through errorTrace on every call,
                // not only when debug tracing is on.
                CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append("Vendor = ").append(java.lang.System.getProperty("java.vendor")).toString());
                CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append("Sting = ").append(algo).toString());
                global::javax.net.ssl.KeyManagerFactory kmFact = global::javax.net.ssl.KeyManagerFactory.getInstance(algo);
                // The store is requested as PKCS12 from the named provider; getInstance throws if
                // that provider is not available.
                global::java.security.KeyStore ks = global::java.security.KeyStore.getInstance("PKCS12", "JsafeJCE");
                global::javax.net.ssl.TrustManagerFactory tmFact = global::javax.net.ssl.TrustManagerFactory.getInstance(algo);
                // The same passphrase chars unlock both the store file and the private keys inside
                // it.
                ks.load((java.io.InputStream)new java.io.FileInputStream(serverCert), certStorePassphraseChars);
                kmFact.init(ks, certStorePassphraseChars);
                tmFact.init(ks);
                // Passing null as the random source lets the SSLContext use its default.
                ctx.init(kmFact.getKeyManagers(), tmFact.getTrustManagers(), null);
                factory = ctx.getSocketFactory();
            } catch (global::System.Exception __e) {
                global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                if (ex != null) {
                    // Any failure in the setup block above lands here; factory then keeps whatever
                    // value it had when the failure happened.
                    java.lang.Exception e = (java.lang.Exception)ex;
                    installStatus.setSuccess(false);
                    installStatus.setReason(2);
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".createSSLSocket : ServerCertFile =").append(serverCert).toString());
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".createSSLSocket : Caught exception :").append(e).toString());
                    CAPFClientMgr.OUT.logException(e);
                } else
                    throw;
            }

            javax.net.ssl.SSLSocket socket = null;
            try {
                // Connecting the socket can fail separately; that failure is recorded the same way
                // and socket stays null.
                socket = (javax.net.ssl.SSLSocket)factory.createSocket(host, port);
            } catch (global::System.Exception __e) {
                global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                if (ex != null) {
                    java.lang.Exception e = (java.lang.Exception)ex;
                    installStatus.setSuccess(false);
                    installStatus.setReason(2);
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".creatSSLSocket: Caught exception :").append(e).toString());
                    CAPFClientMgr.OUT.logException(e);
                } else
                    throw;
            }

            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".creatSSLSocket: created SSL Socket successfully").toString());
            }
            // Returns the socket exactly as created, null if its creation failed; the success
            // trace above is written either way.
            return socket;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [Throws(new string[] { "java.io.IOException" })]
        private void sendMessage(com.calranex.services.CAPFClient.protocol.CAPFMessage message) {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendMessage : ").append(java.lang.Thread.currentThread().getName()).append(" sending: ").append(message).toString());
            }
            try {
                messageOutputStream.write(message);
                messageOutputStream.flush();
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException e = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sendMessage:  caught exception ").append(e).toString());
                    throw e;
                } else
                    throw;
            }

            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendMessage:  successfully sent ").append(java.lang.Object.instancehelper_getClass(message).getName()).toString());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception", "java.io.IOException", "java.net.UnknownHostException" })]
        public void installCertificate(string str1, string str2, string str3, string str4, string str5, string str6) {
            installCertificate(str1, str2, str3, str4, str5, str6, null);
        }
        public CAPFCertInstallStatus getCertInstallStatus() {
            // Returns the live status object that later events keep updating, not a snapshot.
            return installStatus;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCertStorePassphrase(string str) {
            certStorePassphrase = str;
            if (str != null && str.Length != 0) {
                certStorePassphraseChars = str.ToCharArray();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setServerCertStoreName(string str1, string str2) {
            serverCertStoreName = str1;
            certStorePassphrase = str2;
            if (str2 != null && str2.Length != 0) {
                certStorePassphraseChars = str2.ToCharArray();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception" })]
        public void installCertificate() {
            // Replaces any condition left over from an earlier install, so the watchdog starts
            // from a new object.
            eventCondition = new com.calranex.services.CAPFClient.util.CAPFCondition();
            try {
                connect();
            } catch (global::System.Exception __e) {
                global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                if (ex != null) {
                    java.lang.Exception e = (java.lang.Exception)ex;
                    throw new global::java.lang.Exception(java.lang.Throwable.instancehelper_toString(e));
                }
                throw;
            }

            // Keeps waiting while a session is active or a retry is pending; the branches below
            // behave as in the seven-argument overload.
            do {
                if (!sessionActive && !retryPending) {
                    break;
                }
                // waitTrue is given a timeout of 90000 and returns true when handleMessage or
                // sessionEnded has set the condition.
                if (eventCondition != null && eventCondition.waitTrue(90000L)) {
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : CAPFEventCondtionWait  Notified").toString());
                    }
                    // Resetting the condition lets the next pass wait for a new event instead of
                    // returning at once.
                    eventCondition.reset();
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : CAPFEventCondtion reset").toString());
                    }
                } else if (!retryPending) {
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : CAPF Event timeout, didn't receive any event for 3xEventTimeout, closing the session").toString());
                    }
                    sessionEnded(this);
                } else {
                    if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                        CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".installCertificate : waiting for retry ").toString());
                    }
                    eventCondition.reset();
                }
            } while (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCAPFPort(string str) {
            // Parsed with java.lang.Integer, so text that is not a number throws and leaves the
            // old port in place.
            capfPort = new java.lang.Integer(str).intValue();
        }
        public int getCAPFPort() {
            return capfPort;
        }
        public void setCertificatePath(string str) {
            certificatePath = str;
        }
        public string getCertificatePath() {
            return certificatePath;
        }
        public void setCAPFServer(string str) {
            capfServer = str;
        }
        public string getCAPFServer() {
            return capfServer;
        }
        public void setUserName(string str) {
            userName = str;
        }
        public string getUserName() {
            return userName;
        }
        public void setInstanceID(string str) {
            instanceId = str;
        }
        public string getInstanceID() {
            return instanceId;
        }
        public void setAutherizationString(string str) {
            authorizationString = str;
        }
        public string getAutherizationString() {
            return authorizationString;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void abortInstallCertificate() {
            sessionEnded(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void delayInstallCertificate(long l) {
            // Must be set before sessionEnded, because sessionEnded wakes the install loop and
            // that loop would exit if neither flag were true.
            retryPending = true;
            sessionEnded(this);
            // Only this method holds this local condition, so the wait acts as a pause bounded by
            // l, and the trace is written only if waitTrue reports true.
            com.calranex.services.CAPFClient.util.CAPFCondition delayCondition = new com.calranex.services.CAPFClient.util.CAPFCondition();
            if (delayCondition.waitTrue(l) && CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".delayInstallCertificate :  Finished re-connect timeout").toString());
            }
            // Stops early on the first successful connect by setting i to 3. Example: the attempt
            // with i 0 fails and is logged, the attempt with i 1 connects, i becomes 3 and then 4,
            // and the loop ends.
            for (global::System.Int32 i = (global::System.Int32)0; i < 3; i++) {
                try {
                    connect();
                    retryPending = false;
                    i = (global::System.Int32)3;
                } catch (global::System.Exception __e) {
                    global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                    if (ex != null) {
                        java.lang.Exception e = (java.lang.Exception)ex;
                        CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".delayInstallCertificate : attempt number=").append(i).append(" Re-Trying to connect to CAPF: Got exception : ").append(e).toString());
                        CAPFClientMgr.OUT.logException(e);
                    } else
                        throw;
                }
            }
            // Cleared whether or not any attempt succeeded. After three failures sessionActive
            // stays false, so the install loop finishes once its current wait ends.
            retryPending = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte getCAPFProtocolVersion() {
            // Returns the protocol version reported by CAPFMessage, cut to its low 8 bits.
            return (byte)com.calranex.services.CAPFClient.protocol.CAPFMessage.getVersion();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sessionStarted(object obj) {
            sessionToken = new com.calranex.services.CAPFClient.util.CAPFToken();
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sessionStarted:  session started ").toString());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.calranex.services.CAPFClient.protocol.UnknownMessageException" })]
        public void handleMessage(object obj, com.calranex.services.CAPFClient.protocol.CAPFMessage capfm) {
            if (eventCondition != null) {
                eventCondition.set();
            }
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".handleMessage :  received Event from Server: ").append(capfm).toString());
            }
            // These are the same eleven types that handleMessageFromQueue dispatches; a new server
            // message type has to be added to both lists.
            if (capfm is com.calranex.services.CAPFClient.protocol.CAPFServerAutherizationReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerAbortProcReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerDecryptReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerDeleteCertReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerEncryptReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerEndSessionEv || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerFetchCertReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerKeyGenerationReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerRetryLaterEv || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerStoreCertReq || capfm is com.calranex.services.CAPFClient.protocol.CAPFServerStatusEnquiryReq) {
                messageQueue.put(capfm);
            } else {
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                    CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".handleMessage :  undefined CAPF message ").toString());
                }
                throw new global::com.calranex.services.CAPFClient.protocol.UnknownMessageException(capfm);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendAuthRes(int i, byte b1, byte b2, string str1, string str2, string str3) {
            // Both bytes go through a signed round trip that keeps their low 8 bits unchanged.
            int authstatus = (sbyte)b1;
            int reason = (sbyte)b2;
            com.calranex.services.CAPFClient.protocol.CAPFClientAutherizationRes carmsginresauth = new com.calranex.services.CAPFClient.protocol.CAPFClientAutherizationRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFVersionIE((byte)authstatus, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte)reason, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str1), (short)str1.Length), new global::com.calranex.services.CAPFClient.protocol.CAPFDeviceIDIE(java.lang.String.instancehelper_getBytes(str2), (short)str2.Length), new global::com.calranex.services.CAPFClient.protocol.CAPFAutherizationStringIE(java.lang.String.instancehelper_getBytes(authorizationString), (short)authorizationString.Length));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendAuthRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(carmsginresauth);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendAuthRes : Got IOException while sending authRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendKeyGenRes(int i, byte b, string str, global::java.security.PublicKey pk) {
            int reason = (sbyte)b;
            int encodedKeyLen = 0;
            // The length is cut to 16 bits. If encoding throws, for example when pk has no
            // encoding, the length stays 0 and the response is still built and sent.
            try {
                encodedKeyLen = (short)pk.getEncoded().Length;
            } catch (global::System.Exception __e) {
                global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(__e, ByteCodeHelper.MapFlags.None);
                if (ex != null) {
                    java.lang.Exception e = (java.lang.Exception)ex;
                    CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendKeyGenRes: caught exception").append(e).toString());
                } else
                    throw;
            }

            com.calranex.services.CAPFClient.protocol.CAPFClientKeyGenerationRes cakeygenres = new com.calranex.services.CAPFClient.protocol.CAPFClientKeyGenerationRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte)reason, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str), (short)str.Length), new global::com.calranex.services.CAPFClient.protocol.CAPFPublicKeyIEFIPS(pk, (short)encodedKeyLen));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendKeyGenRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(cakeygenres);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sendKeyGenRes : Got IOException while sending keyGenRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendEncryptRes(int i, byte b, string str, byte[] barr) {
            // The reason byte goes through a signed round trip that keeps its low 8 bits
            // unchanged.
            int reason = (sbyte)b;
            com.calranex.services.CAPFClient.protocol.CAPFClientEncryptRes caencryptres = new com.calranex.services.CAPFClient.protocol.CAPFClientEncryptRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte)reason, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str), (short)str.Length), new global::com.calranex.services.CAPFClient.protocol.CAPFDataBlockIE(barr, (short)barr.Length));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendEncryptRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(caencryptres);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append("sendEncryptRes : Got IOException while sending encryptRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                    CAPFClientMgr.OUT.logException(ioe);
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendDecryptRes(int i, byte b, string str, byte[] barr) {
            com.calranex.services.CAPFClient.protocol.CAPFClientDecryptRes cadecryptres = new com.calranex.services.CAPFClient.protocol.CAPFClientDecryptRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFDataBlockIE(barr, (short)barr.Length), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE(b, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str), (short)str.Length));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendDecryptRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(cadecryptres);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(" sendDecryptRes : Got IOException while sending decryptRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                    CAPFClientMgr.OUT.logException(ioe);
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendStoreCertRes(int i, byte b, string str) {
            int reason = (sbyte)b;
            com.calranex.services.CAPFClient.protocol.CAPFClientStoreCertRes castorecertres = new com.calranex.services.CAPFClient.protocol.CAPFClientStoreCertRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte)reason, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str), (short)str.Length));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendStoreCertRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(castorecertres);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(" sendStoreCertRes:  Got IOException while sending storeCertRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                    CAPFClientMgr.OUT.logException(ioe);
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendFetchCertRes(int i, byte b1, string str, byte b2, global::java.security.cert.X509Certificate[] xcarr) {
            int reason = (sbyte)b1;
            int certificateType = (sbyte)b2;
            int certificate_len = (short)1;
            try {
                // Example: certificates of 500 and 700 encoded bytes give 1 + 502 + 702 = 1205.
                // Each step is cut to 16 bits, so a total above 32767 wraps around. xcarr must be
                // non-null.
                for (global::System.Int32 j = (global::System.Int32)0; j < xcarr.Length; j++) {
                    certificate_len = (short)(certificate_len + (2 + (short)xcarr[j].getEncoded().Length));
                }
            } catch (global::java.security.cert.CertificateEncodingException __e) {
                global::java.security.cert.CertificateEncodingException ex = ByteCodeHelper.MapException<global::java.security.cert.CertificateEncodingException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.security.cert.CertificateEncodingException cee = (java.security.cert.CertificateEncodingException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sendFetchCertRes : Got Certificate Encoding Exception : ").append(java.lang.Throwable.instancehelper_toString(cee)).toString());
                    CAPFClientMgr.OUT.logException(cee);
                } else
                    throw;
            }

            com.calranex.services.CAPFClient.protocol.CAPFClientFetchCertRes cafetchcertres = new com.calranex.services.CAPFClient.protocol.CAPFClientFetchCertRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte)reason, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str), (short)str.Length), new global::com.calranex.services.CAPFClient.protocol.CAPFCertificateTypeIE((byte)certificateType, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFCertificateIE(xcarr, (short)certificate_len));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendFetchCertRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(cafetchcertres);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sendFetchCertRes : Got IOException while sending fetchCertRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                    CAPFClientMgr.OUT.logException(ioe);
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendDelCertRes(int i, byte[] barr1, byte[] barr2, byte b, string str) {
            int reason = (sbyte)b;
            int issuerLen = barr1 == null ? (short)0 : (short)barr1.Length;
            int serialNoLen = barr2 == null ? (short)0 : (short)barr2.Length;
            // The ID element's length is 2 + issuer length + 1 + serial length. Example: a 20-byte
            // issuer and an 8-byte serial give 31, and with both arrays null it is 3.
            int len = (short)(2 + issuerLen + 1 + serialNoLen);
            com.calranex.services.CAPFClient.protocol.CAPFClientDeleteCertRes cadelcertres = new com.calranex.services.CAPFClient.protocol.CAPFClientDeleteCertRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFCertificateIDIE(barr1, barr2, (short)len), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte)reason, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str), (short)str.Length));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendDelCertRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(cadelcertres);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sendDelCertRes : Got IOException while sending delCertRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                    CAPFClientMgr.OUT.logException(ioe);
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendAbortProcRes(int i) {
            com.calranex.services.CAPFClient.protocol.CAPFClientAbortProcRes caabortterm = new com.calranex.services.CAPFClient.protocol.CAPFClientAbortProcRes(i);
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendAbortProcRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(caabortterm);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sendAbortProcRes : Got IOException while sending abortProcRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                    CAPFClientMgr.OUT.logException(ioe);
                } else
                    throw;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendStatusRes(int i, byte b, string str) {
            int reason = (sbyte)b;
            com.calranex.services.CAPFClient.protocol.CAPFClientStatusEnquiryRes castatusenquiryres = new com.calranex.services.CAPFClient.protocol.CAPFClientStatusEnquiryRes(i, new global::com.calranex.services.CAPFClient.protocol.CAPFReasonIE((byte)reason, (short)1), new global::com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(java.lang.String.instancehelper_getBytes(str), (short)str.Length));
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled()) {
                CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".sendStatusRes: sending response[ sessionId=").append(i).append(" ]").toString());
            }
            try {
                sendMessage(castatusenquiryres);
            } catch (global::java.io.IOException __e) {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__e, ByteCodeHelper.MapFlags.NoRemapping);
                if (ex != null) {
                    java.io.IOException ioe = (java.io.IOException)ex;
                    CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".sendStatusRes : Got IOException while sending statusRes : ").append(java.lang.Throwable.instancehelper_toString(ioe)).toString());
                    CAPFClientMgr.OUT.logException(ioe);
                } else
                    throw;
            }
        }
    }
}
