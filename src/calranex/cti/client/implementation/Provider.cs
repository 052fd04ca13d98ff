using java.lang;


namespace com.calranex.cti.client.implementation
{
    public partial class Provider : java.lang.Object, MessageHandler, ICCNProvider, CallOwner, com.calranex.ccm.security.IEncLogger
    {
        private bool secureConnection;

        private long openTimeout;

        private bool autoReconnect;

        private int ProviderAuthenticationInfoEvent;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PreloadClasses()
        {
            // A failure to preload is traced and ignored, so construction of the provider
            // continues without it.
            try
            {
                com.calranex.cti.protocol.Message.loadClasses();
            }
            catch (global::System.Exception ex)
            {
                // MapException returns null for a throwable that is not a java.lang.Exception,
                // such as a java.lang.Error. That throwable is rethrown unchanged, and only an
                // Exception is swallowed here.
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

        /// <summary>
        /// This is the prefix used in every trace line of this class. For a callID of 17 it prints
        /// "(17)".
        /// </summary>
        public sealed override string toString()
        {
            return new StringBuffer().append("(").append(callID).append(")").toString();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReleaseConnection()
        {
            try
            {
                if ((object)this.receiveThread != null)
                {
                    this.receiveThread.Z();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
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
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
            }
            finally
            {
                this.dispatchWorker = null;
            }

            try
            {
                if ((object)this.heartbeatWorker != null)
                {
                    this.heartbeatWorker.I();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
            }
            finally
            {
                this.heartbeatWorker = null;
            }

            try
            {
                if ((object)this.timerWorker != null)
                {
                    this.timerWorker.I();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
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
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
            }
            finally
            {
                this.eventWorker = null;
            }

            try
            {
                if ((object)this.ctiDebugTrace != null)
                {
                    this.ctiDebugTrace.I();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
            }
            finally
            {
                this.ctiDebugTrace = null;
            }

            try
            {
                if ((object)this.outputStream != null)
                {
                    ((java.io.FilterOutputStream)this.outputStream).close();
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
            }
            finally
            {
                this.outputStream = null;
            }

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
                com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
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

            try
            {
                // Flushing is required so that the message leaves the buffer now rather than
                // waiting for later writes.
                this.outputStream.write(message);
                this.outputStream.flush();
                // The idle heartbeat count is reset only after the write and flush both succeed. A
                // failed send leaves it counting.
                this.idleHeartbeatCount = 0;
            }
            catch (java.io.IOException ex)
            {
                if (traceModule.protocolDebugTraceEnabled())
                {
                    traceModule.protocolDebugTrace(new StringBuffer().append(this).append(" IOException : ").append(ex).toString());
                }
                // The original exception is replaced by an IOException with no message. Its detail
                // appears only in the protocol trace, and only when that trace is enabled.
                throw new java.io.IOException();
            }
        }

        [global::IKVM.Attributes.Throws(new string[] { "com.calranex.cti.client.CCNException" })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object ReceiveResponse(int sequenceNumber, java.lang.Class expectedType, long timeout)
        {
            // A null result means no response with this sequence number arrived within timeout, in
            // milliseconds.
            com.calranex.cti.protocol.Response response = this.responseTable.I(sequenceNumber, timeout);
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
            // The class must match exactly. A subclass of expectedType counts as a mismatch.
            if (!java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(response), expectedType))
            {
                if (response is com.calranex.cti.protocol.FailureResponse)
                {
                    com.calranex.cti.protocol.FailureResponse failureResponse = (com.calranex.cti.protocol.FailureResponse)response;
                    // Results from -2147023175 to -2147023169 inclusive (seven codes) start a
                    // shutdown instead of throwing. The check at 262 then fails because the class
                    // differs, so the FailureResponse itself is returned and the caller receives
                    // an object that is not of expectedType.
                    if (failureResponse.result <= -2147023169 && failureResponse.result >= -2147023175)
                    {
                        this.PerformShutdown();
                    }
                    else
                    {
                        // This one result code becomes an OutOfServiceException. Every other
                        // failure result becomes a CCNException that carries the server's
                        // description.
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
            // A response of the expected type with a nonzero result still fails. This exception
            // carries only the code, with no description.
            if (java.lang.Object.instancehelper_equals(java.lang.Object.instancehelper_getClass(response), expectedType) && response.result != 0)
            {
                throw new CCNException(response.result);
            }
            return response;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PerformShutdown()
        {
            // The token lets only one caller run the shutdown. Later or concurrent calls return at
            // once and do nothing.
            if (this.shutdownToken.take())
            {
                if (traceModule.miscDebugTraceEnabled())
                {
                    traceModule.miscDebugTrace(new StringBuffer().append(this).append(" shutting down.").toString());
                }
                // The flag is set before any teardown, so code that checks it sees the provider as
                // shut down while workers are still stopping.
                this.isShutDown = true;
                try
                {
                    if ((object)this.monitorWorker != null)
                    {
                        this.monitorWorker.I();
                    }
                }
                catch (global::System.Exception ex)
                {
                    global::System.Exception failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    com.calranex.cti.util.ThrowableHandler.check(toString(), failure, traceModule.zt);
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
            // StringTokenizer skips empty fields, so "a,,b" yields two entries. Trimming turns " a
            // , b " into "a" and "b", and a blank field such as " " becomes "". A null list throws
            // from the tokenizer's constructor.
            java.util.StringTokenizer stringTokenizer = new java.util.StringTokenizer(list, ",");
            while (stringTokenizer.hasMoreTokens())
            {
                vectorLight.addElement(java.lang.String.instancehelper_trim(stringTokenizer.nextToken()));
            }

            // An empty or comma-only input gives a zero-length array, never null.
            int num = vectorLight.size();
            string[] array = new string[num];
            // copyInto is skipped when there is nothing to copy.
            if (num > 0)
            {
                vectorLight.copyInto(array);
            }

            return array;
        }

        /// <summary>
        /// This is the default plain port. 325 is the matching TLS port, one higher.
        /// </summary>
        public const int WELL_KNOWN_SERVER_PORT = 2748;

        public const int WELL_KNONW_TLS_SERVER_PORT = 2749;

        public virtual string getProviderID()
        {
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

        private com.calranex.cti.util.Token shutdownToken;

        private com.calranex.cti.util.Token openToken;

        private bool isShutDown;

        private string[] serverAddresses;

        private string userName;

        private string password;

        private string applicationInfo;

        private byte[] securityData;

        private java.net.Socket socket;

        private ReceiveThread receiveThread;

        private ac dispatchWorker;

        private ae heartbeatWorker;

        private ad timerWorker;

        private aa eventWorker;

        private af monitorWorker;

        private ResponseTable responseTable;

        private com.calranex.cti.protocol.MessageOutputStream outputStream;

        private ICCNProviderEvents providerEvents;

        private DeviceMap deviceMap;

        private LineMap lineMap;

        private ICCNLineEvents lineEvents;

        private java.util.Hashtable callTable;

        private CallMap callMap;

        private int retryCount;

        private int serverIndex;

        private bool activeIPAddrMode;

        private bool activeIpAddrMode;

        private bool addElement;

        private com.calranex.cti.util.Condition addHandshakeCompletedListener;

        private com.calranex.cti.protocol.ProviderOpenCompletedEvent allowCallMonitoring;

        private object allowCallRecording;

        private com.calranex.cti.protocol.ProviderCapabilitiesInfo altScript;

        private bool append;

        private string associatedInfoChanged;

        private string bMonitorCallParkDNs;

        private string callID;

        private int callManagerID;

        private bool calledParty;

        private static com.calranex.cti.util.SequenceFactory calledPartyDNInfo;

        private bool calledPartyInfo;

        private string calledPartyLocale;

        private int calledPartyName;

        private string calledPartyNamePi;

        private string calledPartyPi;

        private string calledPartyUnicodeDisplayName;

        private string callingParty;

        private string callingPartyDNInfo;

        private string callingPartyInfo;

        private string callingPartyLocale;

        private bool callingPartyName;

        private string callingPartyNamePi;

        private string callingPartyPi;

        private bool callingPartyUnicodeDisplayName;

        private int canAppControlDevice;

        private int lineCount;

        private int deviceCount;

        private int canOpen;

        internal com.calranex.cti.util.ArrayList pendingRequests;

        private int requestCount;

        private java.util.Hashtable check;

        private bool clear;

        private com.calranex.cti.util.ArrayList clientHeartbeat;

        private bool clone;

        private bool close;

        private bool configuredPorts;

        private com.calranex.cti.util.Condition connect;

        private bool contains;

        private com.calranex.cti.util.Condition controlAnyDevice;

        private com.calranex.cti.util.ArrayList controlModeBitMap;

        private com.calranex.cti.util.ArrayList copyInto;

        private int heartbeatCount;

        private bool isOpen;

        private com.calranex.cti.protocol.ProviderGetAllDevicesAndLinesCompletedEvent createSocket;

        private ah ctiDebugTrace;

        private com.calranex.cti.util.ArrayList ctiDebugTraceEnabled;

        private bool ctiImplDebug;

        private int ctiImplDebugTrace;

        private int ctiImplDebugTraceEnabled;

        private bool currentThread;

        private bool daysUntilPasswordExpiry;

        private object description;

        internal CTITraceModule traceModule;

        private bool devTypeName;

        private int deviceAppPolicy;

        private bool deviceConfigChange;

        private bool deviceConfigChangeBitMap;

        private int deviceConfigChangeNotify;

        private bool deviceConfigInfo;

        private string deviceConfigInfo_V2;

        internal int idleHeartbeatCount;

        private int deviceControlFlagBitMask;

        private bool deviceEMLoginStatusChangeNotify;

        private bool ProviderCallPickupAlert;

        private com.calranex.cti.util.SequenceFactory ProviderClosed;

        private long ProviderDeviceConfigurationChanged;

        private long ProviderDeviceConfigurationChanged_V2;

        private long ProviderDeviceIPAddressChanged;

        private string ProviderInService;

        private string ProviderOpenCompleted;

        private int ProviderOutOfService;

        private int ProviderPickupNotificationRegistrationClosedEvent;

        private int ReOpen;
    }
}
