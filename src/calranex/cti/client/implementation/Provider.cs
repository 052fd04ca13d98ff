/*
 * Runs a CTI client session over a socket. SendMessage writes protocol messages to the output
 * stream. ReceiveResponse waits in the response table for the reply with a given sequence number
 * and turns failure results into exceptions, and invoke builds on a request for the public
 * operations. Teardown runs only when shutdownToken.take() returns true: it sets isShutDown, stops
 * monitorWorker, then ReleaseConnection releases each worker field in turn before closing the
 * stream and then the socket. Close takes openToken before this teardown and notifies
 * providerEvents afterwards, and GetDevice and EnumerateCalls report a null deviceMap or callMap
 * as OutOfServiceException.
 */
using java.lang;


namespace com.calranex.cti.client.implementation
{
    public partial class Provider : java.lang.Object, MessageHandler, ICCNProvider, CallOwner, com.calranex.ccm.security.IEncLogger
    {
        private bool secureConnection;

        private long openTimeout;

        private bool autoReconnect;

        internal int ProviderAuthenticationInfoEvent;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PreloadClasses()
        {
            // The mapping yields null when the thrown object is not a java.lang.Exception, and
            // that case is rethrown unchanged; any other exception is only traced, so a preload
            // failure never reaches the caller.
            try
            {
                com.calranex.cti.protocol.Message.loadClasses();
            }
            catch (global::System.Exception ex)
            {
                java.lang.Exception caught = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if ((object)caught == null)
                {
                    throw;
                }
                if (traceModule.ctiImplDebugTraceEnabled())
                {
                    traceModule.ctiImplDebugTrace(new StringBuffer().append(this).append(" while preloading classes, caught ").append(caught).toString());
                }
            }
        }

        public sealed override string toString()
        {
            // Wraps callID in parentheses, e.g. callID "abc" gives "(abc)"; the trace lines in
            // this class append this provider first, so each one starts with that text.
            return new StringBuffer().append("(").append(callID).append(")").toString();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReleaseConnection()
        {
            // Each resource gets its own try/catch/finally, so a failure while stopping one is
            // passed to ThrowableHandler.check and the rest are still released; the finally nulls
            // the field even when its shutdown threw, so a second call finds every field null and
            // skips it.
            try
            {
                if ((object)this.receiveThread != null)
                {
                    this.receiveThread.shutdown();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.receiveThread = null;
            }

            try
            {
                if ((object)this.dispatchWorker != null)
                {
                    this.dispatchWorker.shutdown();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.dispatchWorker = null;
            }

            try
            {
                if ((object)this.heartbeatWorker != null)
                {
                    this.heartbeatWorker.shutdown();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.heartbeatWorker = null;
            }

            try
            {
                // timerWorker is released through I() rather than shutdown(); it is nulled in the
                // finally like the other workers.
                if ((object)this.timerWorker != null)
                {
                    this.timerWorker.I();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.timerWorker = null;
            }

            try
            {
                if ((object)this.eventWorker != null)
                {
                    this.eventWorker.shutdown();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.eventWorker = null;
            }

            try
            {
                if ((object)this.ctiDebugTrace != null)
                {
                    this.ctiDebugTrace.shutdown();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.ctiDebugTrace = null;
            }

            try
            {
                // A stream that is not a FilterOutputStream makes this cast throw, and the catch
                // below handles that like any other close failure.
                if ((object)this.outputStream != null)
                {
                    ((java.io.FilterOutputStream)this.outputStream).close();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.outputStream = null;
            }

            // The socket is closed last, after every worker and the output stream have been
            // released.
            try
            {
                if ((object)this.socket != null)
                {
                    this.socket.close();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
            }
            finally
            {
                this.socket = null;
            }
        }

        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SendMessage(com.calranex.cti.protocol.Message message)
        {
            if (traceModule.protocolDebugTraceEnabled())
            {
                traceModule.protocolDebugTrace(new StringBuffer().append(this).append(" [").append(java.lang.Thread.currentThread().getName()).append("]")
                    .append(" sending: ")
                    .append(message)
                    .toString());
            }

            // idleHeartbeatCount is reset to 0 only after both write and flush succeed, so a
            // failed send leaves the idle count as it was.
            try
            {
                this.outputStream.write(message);
                this.outputStream.flush();
                this.idleHeartbeatCount = 0;
            }
            catch (java.io.IOException ex)
            {
                if (traceModule.protocolDebugTraceEnabled())
                {
                    traceModule.protocolDebugTrace(new StringBuffer().append(this).append(" IOException : ").append(ex).toString());
                }
                // The caller gets a new IOException with no message; the original exception is
                // visible only in the protocol trace, and only when that trace is enabled.
                throw new java.io.IOException();
            }
        }

        [global::IKVM.Attributes.Throws(new string[] { "com.calranex.cti.client.CCNException" })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object ReceiveResponse(int sequenceNumber, java.lang.Class expectedType, long timeout)
        {
            // Null here means no response with this sequence number arrived within timeout
            // milliseconds, which becomes a TimeoutException.
            com.calranex.cti.protocol.Response response = this.responseTable.waitResponse(sequenceNumber, timeout);
            if ((object)response == null)
            {
                if (traceModule.ctiImplDebugTraceEnabled())
                {
                    traceModule.ctiImplDebugTrace(new StringBuffer().append(this).append(" receiveResponse: timed out waiting ")
                        .append(timeout)
                        .append(" milliseconds for ")
                        .append(expectedType.getName())
                        .append(" sequenceNumber= ")
                        .append(sequenceNumber)
                        .toString());
                }

                throw new TimeoutException();
            }
            // The match is on the exact class, so a subclass of expectedType is handled as a
            // mismatch.
            if (!java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(response), expectedType))
            {
                if (response is com.calranex.cti.protocol.FailureResponse)
                {
                    com.calranex.cti.protocol.FailureResponse failureResponse = (com.calranex.cti.protocol.FailureResponse)response;
                    // Results from -2147023175 to -2147023169 inclusive (seven codes) start a
                    // shutdown and then throw a CCNException that carries the server's
                    // description.
                    if (failureResponse.result <= -2147023169 && failureResponse.result >= -2147023175)
                    {
                        this.PerformShutdown();
                        throw new CCNException(failureResponse.result, failureResponse.description);
                    }
                    else
                    {
                        // Example: a FailureResponse with result -1914896383 becomes
                        // OutOfServiceException, with no shutdown; any other failure result
                        // outside the shutdown range becomes a CCNException with the result and
                        // the server's description.
                        if (failureResponse.result == -1914896383)
                        {
                            throw new OutOfServiceException();
                        }

                        throw new CCNException(failureResponse.result, failureResponse.description);
                    }
                }
                else if (traceModule.ctiImplDebugTraceEnabled())
                {
                    traceModule.ctiImplDebugTrace(new StringBuffer().append(this).append(" receiveResponse: expected response of type ")
                        .append(expectedType.getName())
                        .append(", got response ")
                        .append(response)
                        .toString());
                }
            }
            // A response of the expected class with a nonzero result throws a CCNException
            // carrying the result only, without a description; a result of 0 returns the response.
            if (java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(response), expectedType) && response.result != 0)
            {
                throw new CCNException(response.result);
            }
            return response;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PerformShutdown()
        {
            // The teardown body runs only when take() returns true; otherwise this method does
            // nothing.
            if (this.shutdownToken.take())
            {
                if (traceModule.miscDebugTraceEnabled())
                {
                    traceModule.miscDebugTrace(new StringBuffer().append(this).append(" shutting down.").toString());
                }
                // isShutDown is set before any worker is stopped.
                this.isShutDown = true;
                try
                {
                    // ReleaseConnection does not touch monitorWorker, so it is stopped and nulled
                    // here, before the connection is released.
                    if ((object)this.monitorWorker != null)
                    {
                        this.monitorWorker.shutdown();
                    }
                }
                catch (global::System.Exception ex)
                {
                    global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.error);
                }
                finally
                {
                    this.monitorWorker = null;
                }
                this.ReleaseConnection();
                if (traceModule.miscDebugTraceEnabled())
                {
                    traceModule.miscDebugTrace(new StringBuffer().append(this).append(" finished shutting down.").toString());
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string[] SplitCommaList(string list)
        {
            com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
            // StringTokenizer treats runs of commas as one separator, and each token is trimmed: "
            // a , b,,c " gives ["a", "b", "c"], while "a, ,b" gives ["a", "", "b"].
            java.util.StringTokenizer stringTokenizer = new java.util.StringTokenizer(list, ",");
            while (stringTokenizer.hasMoreTokens())
            {
                vectorLight.addElement(java.lang.String.instancehelper_trim(stringTokenizer.nextToken()));
            }

            int num = vectorLight.size();
            string[] array = new string[num];
            // An input with no tokens, such as "", yields a zero-length array and copyInto is
            // skipped.
            if (num > 0)
            {
                vectorLight.copyInto(array);
            }

            return array;
        }

        /// <summary>The class initialiser: the sequence that numbers providers ("P7-").</summary>
        internal static void zj()
        {
            calledPartyDNInfo = new com.calranex.cti.util.SequenceFactory();
        }

        /// <summary>Sends a request and waits, up to the request timeout, for its response of the named class.</summary>
        internal object invoke(com.calranex.cti.protocol.Request request, string responseClassName)
        {
            // The full class name is the protocol package plus responseClassName, so the argument
            // must be a simple class name in that package, e.g. "ProviderFeatureRegisterResponse".
            return this.I(this.sendRequest(request), classForName("com.calranex.cti.protocol." + responseClassName));
        }

        /// <summary>
        /// Closes the provider at the application's request: the session's token is taken first, so
        /// its end is not taken for a failure, then the connection and workers are shut down.
        /// </summary>
        public virtual void Close()
        {
            if (traceModule.ctiImplDebugTraceEnabled())
            {
                traceModule.ctiImplDebugTrace(new StringBuffer().append(this).append(" closing").toString());
            }
            // The result of take() is ignored, so Close goes on to shut down even if the token was
            // already taken.
            this.openToken.take();
            this.PerformShutdown();
            if (this.providerEvents != null)
            {
                // The ProviderClosed notice is sent whether or not this call's PerformShutdown did
                // the teardown, as long as providerEvents is set.
                this.providerEvents.ProviderClosed(PROVIDERCLOSEREASON.APPLICATIONREQUEST);
            }
        }

        public virtual ICCNDevice GetDevice(string str)
        {
            if (this.deviceMap == null)
            {
                throw new OutOfServiceException();
            }
            return this.deviceMap.getDevice(str);
        }

        /// <summary>
        /// Acquires a device that is not in the user's control list. The CTI manager then sends its
        /// lines with control bit 2 set, which sets connect.
        /// </summary>
        public virtual ICCNDevice CreateDevice(string str)
        {
            // connect is replaced before DeviceRegistered is called, so the wait below is on a new
            // Condition object and not on one used by an earlier call.
            this.connect = new com.calranex.cti.util.Condition();
            this.DeviceRegistered(str);
            // ProviderDeviceConfigurationChanged is the timeout given to the wait; the lookup
            // below runs however the wait ended, and a device still missing then gives
            // CCNException -1932787711.
            this.connect.waitTrue(this.ProviderDeviceConfigurationChanged);
            Device device = this.deviceMap.getDevice(str);
            if (device == null)
            {
                throw new CCNException(-1932787711, "Device was not created");
            }
            device.I(true);
            return device;
        }

        public virtual bool isOnlyCreatedDynamically(string str)
        {
            Device device = this.deviceMap.getDevice(str);
            // An unknown name gives false; a known device counts only when it was created
            // dynamically and is not controlled.
            return device != null && device.isCreatedDynamically() && !device.isControlled();
        }

        /// <summary>A global call ID for a new call: this provider's CTI ID and the next request number.</summary>
        public virtual CCNGlobalCallID CreateGlobalCallID()
        {
            return new CCNGlobalCallID(this.callManagerID, this.getRequestID());
        }

        public virtual void setCallbackGuardEnabled(bool flag)
        {
            this.callbackGuardEnabled = flag;
        }

        public virtual bool getCallbackGuardEnabled()
        {
            return this.callbackGuardEnabled;
        }

        public virtual void RegisterFeature(int i)
        {
            // The response is discarded; only exceptions from invoke reach the caller.
            this.invoke(new com.calranex.cti.protocol.ProviderFeatureRegisterRequest(this.getRequestID(), i), "ProviderFeatureRegisterResponse");
        }

        public virtual MediaDeviceConfigInfo GetDeviceConfigInfo(string str)
        {
            Device device = this.deviceMap.getDevice(str);
            if (device == null)
            {
                // Unknown names throw instead of returning null; a known device with three lines
                // gives a MediaDeviceConfigInfo with its type and a line count of 3.
                throw new CCNException(-1914896382, "Device is not in the provider");
            }
            return new MediaDeviceConfigInfo(device.getType(), device.GetLines().size());
        }

        /// <summary>The DSCP value the CTI manager gave for this application's traffic.</summary>
        public virtual int getAppDSCPValue()
        {
            // 0 is returned while no open-completed event is stored in allowCallMonitoring;
            // otherwise its precedenceValue.
            return this.allowCallMonitoring == null ? 0 : this.allowCallMonitoring.precedenceValue;
        }

        public virtual bool canAutoPickup()
        {
            return this.clear;
        }

        public virtual java.util.Enumeration EnumerateCalls()
        {
            if (this.callMap == null)
            {
                throw new OutOfServiceException();
            }
            return this.callMap.getCalls();
        }

        public virtual void unregisterPickupAlert(string str1, string str2)
        {
            // The group is removed from pendingRequests only after invoke returns without
            // throwing, so a failed unregister leaves it listed.
            this.invoke(new com.calranex.cti.protocol.ProviderPickupNotificationUnregisterRequest(this.getRequestID(), str1, str2), "ProviderPickupNotificationUnregisterResponse");
            // removeElement is given a new CCNPickupGroup built from the same two strings, not the
            // stored instance.
            this.pendingRequests.removeElement(new CCNPickupGroup(str1, str2));
        }

        public virtual CCNPickupGroup[] getRegisteredPickupGroups()
        {
            // The returned array is a new snapshot sized to the current count; later changes to
            // pendingRequests do not alter it.
            CCNPickupGroup[] groups = new CCNPickupGroup[this.pendingRequests.size()];
            this.pendingRequests.copyInto(groups);
            return groups;
        }

        public virtual void callClosed(Call c)
        {
            if (traceModule.ctiImplDebugTraceEnabled())
            {
                traceModule.ctiImplDebugTrace(new StringBuffer().append(this).append(" call closed ").append(c).toString());
            }
        }

        /// <summary>Applies a device's registration, reported after its lines were fetched again.</summary>
        internal void addDeviceLines(Device device, com.calranex.cti.protocol.DeviceRegisteredEvent e)
        {
            device.setRegistrationType(e.registrationType);
            device.setCtiControl(e.ctiControl);
            device.C(e.deviceInfo.isRestricted);
            device.B(true);
        }

        public const int WELL_KNOWN_SERVER_PORT = 2748;

        public const int WELL_KNONW_TLS_SERVER_PORT = 2749;

        public virtual string getProviderID()
        {
            // The provider ID is held in bMonitorCallParkDNs; this only reads it.
            return this.bMonitorCallParkDNs;
        }

        internal static java.lang.Class deviceID;

        internal static java.lang.Class deviceId;

        internal static java.lang.Class deviceInfo;

        internal static java.lang.Class deviceClass;

        internal static java.lang.Class deviceInfoDynamic;

        internal static java.lang.Class deviceInfoStatic;

        internal static java.lang.Class deviceName;

        internal static java.lang.Class deviceRegistered;

        internal static java.lang.Class deviceRegistrationInfo;

        internal static java.lang.Class deviceRegistrationStatus;

        internal static java.lang.Class deviceRestricted;

        internal static java.lang.Class deviceType;

        internal static java.lang.Class deviceTypeName;

        internal static java.lang.Class deviceUnregistered;

        internal static java.lang.Class deviceUserPolicy;

        /// <summary>
        /// Gates PerformShutdown: its body runs only when take() on this token returns true.
        /// </summary>
        private com.calranex.cti.util.Token shutdownToken;

        /// <summary>
        /// Taken by Close before it calls PerformShutdown.
        /// </summary>
        private com.calranex.cti.util.Token openToken;

        /// <summary>
        /// Set to true by PerformShutdown before any worker is stopped.
        /// </summary>
        internal bool isShutDown;

        private string[] serverAddresses;

        private string userName;

        private string password;

        private string applicationInfo;

        private byte[] securityData;

        /// <summary>
        /// Closed and nulled last by ReleaseConnection.
        /// </summary>
        private java.net.Socket socket;

        /// <summary>
        /// Each worker field from here to eventWorker is released and nulled by ReleaseConnection
        /// in declaration order.
        /// </summary>
        private ReceiveThread receiveThread;

        private ProviderEventThread dispatchWorker;

        private HeartbeatSendThread heartbeatWorker;

        private HeartbeatReceiveThread timerWorker;

        private DeviceLineUpdateThread eventWorker;

        /// <summary>
        /// Stopped and nulled by PerformShutdown itself, not by ReleaseConnection.
        /// </summary>
        private ProviderRetryThread monitorWorker;

        /// <summary>
        /// Holds responses by sequence number for ReceiveResponse to wait on.
        /// </summary>
        private ResponseTable responseTable;

        /// <summary>
        /// Every SendMessage writes and flushes here; it is closed and nulled by ReleaseConnection,
        /// before the socket.
        /// </summary>
        private com.calranex.cti.protocol.MessageOutputStream outputStream;

        /// <summary>
        /// May be null; Close checks it before sending ProviderClosed.
        /// </summary>
        internal ICCNProviderEvents providerEvents;

        /// <summary>
        /// GetDevice treats null as out of service; CreateDevice, isOnlyCreatedDynamically and
        /// GetDeviceConfigInfo read it without that check.
        /// </summary>
        internal DeviceMap deviceMap;

        internal LineMap lineMap;

        private ICCNLineEvents lineEvents;

        private java.util.Hashtable callTable;

        /// <summary>
        /// EnumerateCalls throws OutOfServiceException while this is null.
        /// </summary>
        internal CallMap callMap;

        internal int retryCount;

        private int serverIndex;

        private bool activeIPAddrMode;

        private bool activeIpAddrMode;

        private bool addElement;

        private com.calranex.cti.util.Condition addHandshakeCompletedListener;

        /// <summary>
        /// Holds the ProviderOpenCompletedEvent whose precedenceValue getAppDSCPValue reports.
        /// </summary>
        private com.calranex.cti.protocol.ProviderOpenCompletedEvent allowCallMonitoring;

        private object allowCallRecording;

        private com.calranex.cti.protocol.ProviderCapabilitiesInfo altScript;

        private bool append;

        private string associatedInfoChanged;

        private string bMonitorCallParkDNs;

        /// <summary>
        /// The text toString wraps in parentheses, which prefixes this class's trace lines.
        /// </summary>
        private string callID;

        /// <summary>
        /// First part of each CCNGlobalCallID made by CreateGlobalCallID.
        /// </summary>
        private int callManagerID;

        private bool serverFipsCompliant;

        /// <summary>
        /// Static, so shared by all providers; zj assigns it a new SequenceFactory.
        /// </summary>
        private static com.calranex.cti.util.SequenceFactory calledPartyDNInfo;

        private bool calledPartyInfo;

        private string callManagerVersion;

        private int calledPartyName;

        private string calledPartyNamePi;

        internal string calledPartyPi;

        internal string calledPartyUnicodeDisplayName;

        internal string callingParty;

        private string capfServer;

        private string tftpServer;

        private string certificatePath;

        private bool securityOptions;

        private string instanceID;

        private string certStorePassphrase;

        private bool callingPartyUnicodeDisplayName;

        private int canAppControlDevice;

        private int lineCount;

        private int deviceCount;

        private int canOpen;

        /// <summary>
        /// Holds CCNPickupGroup entries: getRegisteredPickupGroups copies them out and
        /// unregisterPickupAlert removes one after a successful request.
        /// </summary>
        internal com.calranex.cti.util.ArrayList pendingRequests;

        private int requestCount;

        internal java.util.Hashtable check;

        /// <summary>
        /// Returned as is by canAutoPickup.
        /// </summary>
        private bool clear;

        private com.calranex.cti.util.ArrayList clientHeartbeat;

        private bool fipsCompliant;

        private bool close;

        internal bool configuredPorts;

        /// <summary>
        /// Replaced with a new Condition on each CreateDevice call and waited on there.
        /// </summary>
        private com.calranex.cti.util.Condition connect;

        private bool contains;

        private com.calranex.cti.util.Condition controlAnyDevice;

        private com.calranex.cti.util.ArrayList controlModeBitMap;

        private com.calranex.cti.util.ArrayList copyInto;

        private int heartbeatCount;

        internal bool isOpen;

        private com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesCompletedEvent createSocket;

        /// <summary>
        /// Holds a RetryFetchThread; ReleaseConnection shuts it down after eventWorker and before
        /// the output stream.
        /// </summary>
        private RetryFetchThread ctiDebugTrace;

        internal com.calranex.cti.util.ArrayList ctiDebugTraceEnabled;

        private bool ctiImplDebug;

        private int ctiImplDebugTrace;

        private int ctiImplDebugTraceEnabled;

        internal bool currentThread;

        private bool daysUntilPasswordExpiry;

        private object description;

        internal CTITraceModule traceModule;

        private bool devTypeName;

        private int deviceAppPolicy;

        private bool deviceConfigChange;

        private bool deviceConfigChangeBitMap;

        private int connectTimeout;

        private bool deviceConfigInfo;

        private string deviceConfigInfo_V2;

        /// <summary>
        /// Reset to 0 by each successful SendMessage.
        /// </summary>
        internal int idleHeartbeatCount;

        private int deviceControlFlagBitMask;

        internal bool deviceEMLoginStatusChangeNotify;

        private bool ProviderCallPickupAlert;

        private com.calranex.cti.util.SequenceFactory ProviderClosed;

        /// <summary>
        /// Used as the timeout of CreateDevice's wait on connect.
        /// </summary>
        internal long ProviderDeviceConfigurationChanged;

        private long ProviderDeviceConfigurationChanged_V2;

        private long ProviderDeviceIPAddressChanged;

        private string ProviderInService;

        internal string ProviderOpenCompleted;

        private int ProviderOutOfService;

        private int ProviderPickupNotificationRegistrationClosedEvent;

        private int ReOpen;

        private string serverName;

        private string currentServerAddress;

        private int mbInService;

        private string threadNamePrefix;

        private string threadName;

        private string clientInfo;

        private int openOptions;

        private int serverHeartbeatInterval;

        private int clientHeartbeatInterval;

        private int providerCapabilityMask;

        private int allDevicesRequestId;

        private bool openCancelled;

        internal bool periodicWakeupEnabled;

        internal long periodicWakeupInterval;

        internal bool queueStatsEnabled;

        /// <summary>
        /// Only set and read through setCallbackGuardEnabled and getCallbackGuardEnabled.
        /// </summary>
        internal bool callbackGuardEnabled;
    }
}
