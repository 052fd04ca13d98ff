/*
 * Implements the JTAPI provider on top of a CTI client connection. The constructor parses a
 * provider URL, merges security settings, opens the connection with this object as its event
 * receiver, and copies the capabilities the connection reports. Callbacks from the connection
 * (open completed, in and out of service, device, line, park, pickup and registration changes)
 * update the terminal and address hashtables and become provider events, which sendEvent queues to
 * each registered observer's proxy. Application calls such as getTerminal, getAddress, createCall
 * and createTerminal read the same tables and hand work to the connection and the call factories.
 * The tables exist only once ProviderOpenCompleted has run, and providerState moves between
 * IN_SERVICE (16), OUT_OF_SERVICE (17) and SHUTDOWN (18) through setState, which tells observers
 * of each change.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
	public sealed class ProviderImpl : ObjectContainerImpl, com.calranex.jtapi.extensions.CalranexProvider, javax.telephony.Provider, com.calranex.jtapi.extensions.CalranexObjectContainer, com.calranex.cti.client.ICCNProviderEvents, javax.telephony.callcenter.CallCenterProvider
	{
		/// <summary>
		/// Every trace call in this class goes through this module, so its enabled flags decide
		/// what is logged.
		/// </summary>
		internal TraceModuleImpl traceModule;

		/// <summary>
		/// Despite its name, this table holds login user names keyed by device name, for devices
		/// that report a registration before a terminal exists for them; DeviceAdded takes the name
		/// out when the terminal is created.
		/// </summary>
		private global::java.util.Hashtable capabilitiesTable;

		/// <summary>
		/// Media terminals keyed by upper-case name; it stays null until ProviderOpenCompleted
		/// creates it, like the other four tables below.
		/// </summary>
		private global::java.util.Hashtable extXMediaDevices;

		/// <summary>
		/// Terminals that are neither media nor remote terminals, keyed by upper-case name;
		/// findTerminal searches this table first.
		/// </summary>
		private global::java.util.Hashtable mediaDevices;

		/// <summary>
		/// Remote terminals keyed by upper-case name; findTerminal searches this table last.
		/// </summary>
		private global::java.util.Hashtable remoteDevices;

		/// <summary>
		/// Internal addresses keyed by PartitionDN (number plus partition). Its own monitor is the
		/// lock for adding, removing, listing and announcing these addresses.
		/// </summary>
		private global::java.util.Hashtable partitionAddrs;

		/// <summary>
		/// External addresses keyed by ExPartitionDN (number, partition and address type), so one
		/// number can have one entry per type.
		/// </summary>
		private global::java.util.Hashtable extExtraAddresses;

		/// <summary>
		/// Registered ProviderObservers. The list's monitor guards it, and getObservers hands out
		/// copies so events are sent outside the lock.
		/// </summary>
		private global::com.calranex.cti.util.ArrayList listeners;

		private ObserverManager observerManager;

		private CallFactory callFactory;

		private TransferFactory transferFactory;

		private ConferenceFactory conferenceFactory;

		private GlobalCallChangeManager globalCallChangeMgr;

		private BargeFactory bargeFactory;

		private ConferenceChainFactory conferenceChainFactory;

		/// <summary>
		/// First ';'-separated part of the provider URL, passed to the connection as its server
		/// name.
		/// </summary>
		private string systemName;

		/// <summary>
		/// Server name cached at each ProviderInService; getName falls back to it once the
		/// connection has been dropped by shutdown.
		/// </summary>
		private string currentServerName;

		/// <summary>
		/// Gates shutdown through take(), so the shutdown work runs only when the token grants it.
		/// </summary>
		private com.calranex.cti.util.Token shutdownToken;

		/// <summary>
		/// Gates removeListeners in the same way as the shutdown token.
		/// </summary>
		private com.calranex.cti.util.Token closeToken;

		private com.calranex.cti.util.ArrayList unusedList;

		/// <summary>
		/// Sent to the connection as application info; when the URL has no appinfo, the constructor
		/// builds a default from the clock and host name.
		/// </summary>
		private string appInfo;

		/// <summary>
		/// One of 16 (IN_SERVICE), 17 (OUT_OF_SERVICE) or 18 (SHUTDOWN), as the check in setState
		/// requires; it starts at 17.
		/// </summary>
		private int providerState;

		/// <summary>
		/// The CTI connection behind this provider; shutdown sets it to null, and getName,
		/// getVersion and setCallbackGuardEnabled test for that.
		/// </summary>
		private com.calranex.cti.client.ICCNProvider ccnProvider;

		private bool modifyCallingParty;

		/// <summary>
		/// Configured post-condition timeout already converted from seconds to milliseconds.
		/// </summary>
		private long postConditionTimeoutMillis;

		/// <summary>
		/// Route select timeout as read from the configuration; the constructor traces it as
		/// milliseconds.
		/// </summary>
		private long routeSelectTimeout;

		/// <summary>
		/// Disconnect cause codes in 1..127 parsed from the configuration, or null when none were
		/// valid.
		/// </summary>
		private int[] progressAsDisconnectedCauses;

		private ProviderCapabilitiesImpl capabilities;

		/// <summary>
		/// True once startCallParkMonitor has passed its checks. It is cleared by
		/// stopCallParkMonitor and when a capability change withdraws park monitoring.
		/// </summary>
		private bool parkMonitorStarted;

		public const int CTI_S_OK = 0;

		/// <summary>
		/// Identifier read from the connection during construction; ToString wraps it in
		/// parentheses as the prefix of most trace lines.
		/// </summary>
		private string providerID;

		private bool ignoreFwdDestination;

		private JTAPIProperties configuration;

		/// <summary>
		/// Set and cleared through feature 1235 in registerFeature and unregisterFeature; terminal
		/// registered and unregistered events go out only while it is true.
		/// </summary>
		private bool deviceRegisteredFlag;

		/// <summary>
		/// Password-expiry days held back because no observer was registered when the event came;
		/// -1 means nothing is pending.
		/// </summary>
		private int eventUnavailable;

		private ExHandler exceptionHandler;

		/// <summary>
		/// True until the first ProviderInService, which starts device initialization instead of
		/// setting the state directly.
		/// </summary>
		private bool firstOpen;

		/// <summary>
		/// Runs in a fixed order: defaults, URL parsing, connection settings, merging of security
		/// settings and certificate update, factories, and only then Open and the copying of
		/// capabilities. An exception from Open is not caught here and leaves the constructor.
		/// </summary>
		internal ProviderImpl(string url, JTAPIProperties config, TraceModuleImpl traceMod, com.calranex.cti.client.CTITraceModule ctiTraceMod)
		{
			this.traceModule = null;
			this.capabilitiesTable = new global::java.util.Hashtable();
			this.listeners = new com.calranex.cti.util.ArrayList();
			this.observerManager = new ObserverManager(this);
			this.currentServerName = "";
			this.shutdownToken = new com.calranex.cti.util.Token();
			this.closeToken = new com.calranex.cti.util.Token();
			this.unusedList = new com.calranex.cti.util.ArrayList();
			this.appInfo = "none";
			// Starts OUT_OF_SERVICE (17); after this the state changes only through setState.
			this.providerState = 17;
			this.progressAsDisconnectedCauses = null;
			this.capabilities = new ProviderCapabilitiesImpl();
			this.parkMonitorStarted = false;
			this.ignoreFwdDestination = false;
			this.configuration = null;
			this.deviceRegisteredFlag = false;
			this.eventUnavailable = -1;
			this.exceptionHandler = new ExHandler(this);
			this.firstOpen = true;
			this.configuration = config;
			// The trace module is given the configuration before it is stored, so every trace
			// check that follows in this constructor uses the configured levels.
			if (this.traceModule == null)
			{
				traceMod.setJTAPIProperties(config);
				this.traceModule = traceMod;
			}
			// parseJtapiUrl stores the server name under this provider object as its key, which
			// keeps it apart from every string key in the same table.
			global::java.util.Hashtable urlProperties = this.parseJtapiUrl(url);
			this.systemName = (string)urlProperties.get(this);
			string login = (string)urlProperties.get("login");
			string passwd = (string)urlProperties.get("passwd");
			string instanceID = (string)urlProperties.get("InstanceID");
			string certStorePassphrase = (string)urlProperties.get("CertStorePassphrase");
			string ssoTicket = (string)urlProperties.get("ssoticket");
			string urlCertPath = (string)urlProperties.get("CertPath");
			string urlCapf = (string)urlProperties.get("CAPF");
			string urlTftp = (string)urlProperties.get("TFTP");
			string urlTftpPort = (string)urlProperties.get("TFTPPort");
			string urlCapfPort = (string)urlProperties.get("CAPFPort");
			// java.lang.Boolean(String) yields false for any text other than "true". With no
			// FIPSCompliant in the URL this stays null and the FIPS flag read from the security
			// properties is kept.
			string urlFips = (string)urlProperties.get("FIPSCompliant");
			global::java.lang.Boolean urlFipsCompliant = (urlFips != null) ? new global::java.lang.Boolean(urlFips) : null;
			this.appInfo = (string)urlProperties.get("appinfo");
			// Without appinfo in the URL, a tag is built from the clock and the local host name; a
			// failed host lookup leaves "unknown address" as the host part.
			if (this.appInfo == null)
			{
				string hostName;
				try
				{
					global::java.net.InetAddress localHost = global::java.net.InetAddress.getLocalHost();
					hostName = localHost.getHostName();
				}
				catch (global::java.net.UnknownHostException ex)
				{
					this.jtapiDebugTrace("ProviderImpl: Exception caught " + global::java.lang.Throwable.instancehelper_toString(ex));
					hostName = "unknown address";
				}
				// Only the low 8 bits of the clock are kept, giving 0..255; for example, a clock
				// whose int value ends in 1000 gives 1000 & 255 = 232, so appInfo reads
				// JTAPI[232]@host.
				this.appInfo = "JTAPI[" + ((int)global::java.lang.System.currentTimeMillis() & 255) + "]@" + hostName;
			}
			// Converts the configured seconds to milliseconds; a setting of 15 gives 15000.
			this.postConditionTimeoutMillis = config.getJtapiPostConditionTimeout() * 1000;
			this.routeSelectTimeout = config.getRouteSelectTimeout();
			this.progressAsDisconnectedCauses = this.parseProgressAsDisconnectedCauses(config.getUseProgressAsDisconnectedCauses());
			this.ignoreFwdDestination = config.getIgnoreFwdDestination();
			// The connection is created with the CTI trace module. Callback guarding is then
			// switched on for both the connection and the observer manager, and
			// setCallbackGuardEnabled later changes both together.
			this.ccnProvider = new com.calranex.cti.client.CCNProvider(ctiTraceMod);
			this.ccnProvider.setServerName(this.systemName);
			this.ccnProvider.setCallbackGuardEnabled(true);
			this.observerManager.setCallbackGuardEnabled(true);
			// An empty login, password or SSO ticket, as from "login=" in the URL, is turned into
			// null, so the connection never receives an empty string for them.
			if (login != null && login.Length == 0)
			{
				login = null;
			}
			if (passwd != null && passwd.Length == 0)
			{
				passwd = null;
			}
			if (ssoTicket != null && ssoTicket.Length == 0)
			{
				ssoTicket = null;
			}
			this.ccnProvider.setLogin(login);
			this.ccnProvider.setPassword(passwd);
			this.ccnProvider.setAppInfo(this.appInfo);
			this.ccnProvider.setSSOTicket(ssoTicket);
			this.ccnProvider.setCertStorePassphrase(certStorePassphrase);
			// Holders for the merged security settings: they are filled from the security
			// properties first and then overridden by non-empty URL values.
			string propInstanceID = null;
			string tftpServer = null;
			string tftpPort = null;
			string capfServer = null;
			string capfPort = null;
			string certificatePath = null;
			global::java.lang.Boolean securityOption = null;
			global::java.lang.Boolean fipsCompliant = null;
			global::java.util.Hashtable securityProperties;
			// When the URL has no InstanceID, the lookup uses the empty string; because the check
			// further down needs a non-empty value, no instance ID from the URL is then set on the
			// connection.
			if (instanceID != null)
			{
				securityProperties = config.getSecurityPropertyForInstance(login, instanceID);
				if (this.traceModule.jtapiTraceEnabled())
				{
					this.traceModule.jtapiImplTrace("ProviderImpl(): calling jtapiProperties.getSecurityPropertyForInstance(login, instanceID) =" + instanceID);
				}
			}
			else
			{
				instanceID = "";
				securityProperties = config.getSecurityPropertyForInstance(login, instanceID);
				if (this.traceModule.jtapiTraceEnabled())
				{
					this.traceModule.jtapiImplTrace("ProviderImpl(): calling jtapiProperties.getSecurityPropertyForInstance()");
				}
			}
			// Security properties are applied to the connection first. Each value read here may be
			// replaced below by a URL value, and the merged values are then set on the connection
			// a second time.
			if (securityProperties != null && !securityProperties.isEmpty())
			{
				propInstanceID = (string)securityProperties.get("instanceID");
				this.ccnProvider.setInstanceID(propInstanceID);
				capfServer = (string)securityProperties.get("CAPF");
				capfPort = (string)securityProperties.get("CAPFPort");
				this.ccnProvider.setCAPFServer(capfServer);
				tftpServer = (string)securityProperties.get("TFTP");
				tftpPort = (string)securityProperties.get("TFTPPort");
				this.ccnProvider.setTFTPServer(tftpServer);
				certificatePath = (string)securityProperties.get("CertPath");
				this.ccnProvider.setCertificatePath(certificatePath);
				// The security option and the FIPS flag are set only when the properties contain
				// them, so an absent entry leaves the connection's default in place.
				securityOption = (global::java.lang.Boolean)securityProperties.get("securityOption");
				if (securityOption != null)
				{
					this.ccnProvider.setSecurityOptions(securityOption.booleanValue());
				}
				fipsCompliant = (global::java.lang.Boolean)securityProperties.get("FIPSCompliant");
				if (fipsCompliant != null)
				{
					this.ccnProvider.setFIPSCompliant(fipsCompliant.booleanValue());
				}
			}
			// Non-empty URL values win over the properties; for example, a TFTP of a in the
			// properties and b in the URL leave tftpServer as b.
			if (urlCapf != null && urlCapf.Length > 0)
			{
				capfServer = urlCapf;
			}
			if (urlCapfPort != null && urlCapfPort.Length > 0)
			{
				capfPort = urlCapfPort;
			}
			if (urlTftp != null && urlTftp.Length > 0)
			{
				tftpServer = urlTftp;
			}
			if (urlTftpPort != null && urlTftpPort.Length > 0)
			{
				tftpPort = urlTftpPort;
			}
			// A certificate path in the URL also switches the security option on, even when the
			// properties set it to false.
			if (urlCertPath != null && urlCertPath.Length > 0)
			{
				certificatePath = urlCertPath;
				securityOption = global::java.lang.Boolean.TRUE;
			}
			// A non-empty URL instance ID replaces the one from the properties on the connection;
			// the certificate update below still receives the instance ID from the properties.
			if (instanceID != null && instanceID.Length > 0)
			{
				this.ccnProvider.setInstanceID(instanceID);
			}
			if (urlFipsCompliant != null)
			{
				fipsCompliant = urlFipsCompliant;
			}
			// Second round of setters with the merged values. They run even when no security
			// properties were found, so settings given only in the URL still reach the connection;
			// values that are still null are passed on as null.
			this.ccnProvider.setCAPFServer(capfServer);
			this.ccnProvider.setTFTPServer(tftpServer);
			this.ccnProvider.setCertificatePath(certificatePath);
			if (securityOption != null)
			{
				this.ccnProvider.setSecurityOptions(securityOption.booleanValue());
			}
			if (fipsCompliant != null)
			{
				this.ccnProvider.setFIPSCompliant(fipsCompliant.booleanValue());
			}
			// The server certificate is updated only when the merged security option is true,
			// whether it came from the properties or was forced by a certificate path in the URL.
			if (securityOption != null && securityOption.booleanValue())
			{
				try
				{
					if (this.traceModule.jtapiTraceEnabled())
					{
						this.traceModule.jtapiImplTrace("ProviderImpl(): username =" + login + " InstanceID=" + propInstanceID + "tftp =" + tftpServer + " tftpPort=" + tftpPort + " capf=" + capfServer + " capfPort=" + capfPort);
					}
					config.enableCapfTrace();
					// FIPS is passed as true only when a FIPS value is set and true; the instance
					// ID passed is the one from the security properties.
					config.updateServerCertificate(login, propInstanceID, tftpServer, tftpPort, capfServer, capfPort, certificatePath, certStorePassphrase, fipsCompliant != null && fipsCompliant.booleanValue());
					this.traceModule.errorTrace("ProviderImpl.ProviderImpl() : successfully updated server certificate ");
				}
				catch (global::System.Exception t)
				{
					global::java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (mapped == null)
					{
						throw;
					}
					this.traceModule.errorTrace("ProviderImpl.ProviderImpl() : Couldn't update server certificate, caught exception " + global::java.lang.Throwable.instancehelper_toString(mapped));
				}
			}
			// Read before Open, so ToString and the trace lines below already carry the provider
			// ID.
			this.providerID = this.ccnProvider.getProviderID();
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + " TraceModule: JTAPI version " + new com.calranex.jtapi.extensions.CalranexJtapiVersion());
				this.traceModule.jtapiImplTrace(this + " Route Select Timeout is " + this.routeSelectTimeout + " msecs");
				this.traceModule.jtapiImplTrace(this + " Jtapi post condition timeout is set to " + config.getJtapiPostConditionTimeout() + " seconds");
				this.traceModule.jtapiImplTrace(this + " IgnoreFwdDestination set to " + (this.ignoreFwdDestination ? "true" : "false"));
			}
			// The factories are built before Open because Open registers this object as the
			// receiver of the connection's events, and handlers such as ProviderOutOfService use
			// them.
			this.callFactory = new CallFactory(this);
			this.transferFactory = new TransferFactory(this);
			this.conferenceFactory = new ConferenceFactory(this);
			this.globalCallChangeMgr = new GlobalCallChangeManager(this);
			this.bargeFactory = new BargeFactory(this);
			this.conferenceChainFactory = new ConferenceChainFactory(this);
			// From here on, connection callbacks can reach this object; ProviderOpenCompleted is
			// the handler that creates the terminal and address tables.
			this.ccnProvider.Open(this);
			// The capabilities object is filled from what the opened connection reports;
			// providerCapabilityChanged later refreshes the same flags.
			this.capabilities.I(this.ccnProvider.canControlAnyDevice());
			this.capabilities.Z(this.ccnProvider.canMonitorParkDNs());
			this.capabilities.C(this.ccnProvider.canSupportIPv6());
			this.capabilities.setCanModifyCallingParty(this.ccnProvider.canModifyCallingParty());
			this.capabilities.setCanRecord(this.ccnProvider.canRecord());
			this.capabilities.setCanMonitor(this.ccnProvider.canMonitor());
			this.capabilities.setCanSupportConnectedTransferConfernece(this.ccnProvider.canSupportConnectedTransferConference());
			this.capabilities.setCanObserveTerminalsWithRollOverMode(this.ccnProvider.canObserveTerminalsWithRollOverMode());
			this.capabilities.setCanAutoPickup(this.ccnProvider.canAutoPickup());
		}

		/// <summary>
		/// Thin wrappers that forward to traceModule, so other classes can trace with this
		/// provider's trace settings.
		/// </summary>
		public void jtapiDebugTrace(string str)
		{
			this.traceModule.jtapiTrace(str);
		}

		public bool jtapiDebugTraceEnabled()
		{
			return this.traceModule.jtapiTraceEnabled();
		}

		public string getProviderID()
		{
			return this.providerID;
		}

		internal CallFactory Get_callFactory()
		{
			return this.callFactory;
		}

		internal TransferFactory Get_transferFactory()
		{
			return this.transferFactory;
		}

		internal ConferenceFactory Get_conferenceFactory()
		{
			return this.conferenceFactory;
		}

		internal BargeFactory Get_bargeFactory()
		{
			return this.bargeFactory;
		}

		public ExHandler getExHandler()
		{
			return this.exceptionHandler;
		}

		/// <summary>
		/// Returns the stored array itself, not a copy, or null when no valid cause was configured.
		/// </summary>
		public int[] getUseProgressAsDisconnectedCauses()
		{
			return this.progressAsDisconnectedCauses;
		}

		public void jtapiImplDebugTrace(string str)
		{
			this.traceModule.jtapiImplTrace(str);
		}

		internal GlobalCallChangeManager Get_globalCallChangeMgr()
		{
			return this.globalCallChangeMgr;
		}

		public JTAPIProperties getJTAPIProperties()
		{
			return this.configuration;
		}

		/// <summary>
		/// A Java exception from the device lookup is traced and turned into a null result, so
		/// callers get null both for failures and for devices the connection does not return.
		/// </summary>
		protected internal global::com.calranex.cti.client.ICCNDevice getCCNDevice(string deviceName)
		{
			try
			{
				return this.ccnProvider.GetDevice(deviceName);
			}
			catch (global::System.Exception t)
			{
				global::java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				this.traceModule.jtapiImplTrace("Couldn't get CCN device \"" + deviceName + "\"" + "caught exception " + global::java.lang.Throwable.instancehelper_toString(mapped));
			}
			return null;
		}

		public bool miscDebugTraceEnabled()
		{
			return this.traceModule.miscTraceEnabled();
		}

		public void miscDebugTrace(string str)
		{
			this.traceModule.miscTrace(str);
		}

		public void errorTrace(string str)
		{
			this.traceModule.errorTrace(str);
		}

		public bool jtapiImplDebugTraceEnabled()
		{
			return this.traceModule.jtapiImplTraceEnabled();
		}

		/// <summary>
		/// Exact lookup by number and partition, done without taking the partitionAddrs lock; the
		/// same number in another partition is a different key.
		/// </summary>
		internal IntraProviderAddress findInternalAddress(string addr, string partition)
		{
			com.calranex.cti.util.PartitionDN dn = new com.calranex.cti.util.PartitionDN(addr, partition);
			return (IntraProviderAddress)this.partitionAddrs.get(dn);
		}

		/// <summary>
		/// Removal and notification both run under the partitionAddrs lock, so no other locked add
		/// or remove of an address can run between them. The address must be an AddressImpl for the
		/// cast to succeed.
		/// </summary>
		internal void removeInternalAddress(javax.telephony.Address add, TerminalImpl t, int cause)
		{
			AddressImpl addressImpl = (AddressImpl)add;
			com.calranex.cti.util.PartitionDN dn = new com.calranex.cti.util.PartitionDN(addressImpl.getName(), addressImpl.getPartition());
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.partitionAddrs);
			try
			{
				this.partitionAddrs.remove(dn);
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy op = this.getExistingObserverProxy(observers[i]);
						// A new event object is built for each observer; when an observer has no
						// proxy, sendEvent only traces and delivers nothing.
						this.sendEvent(new CalranexAddrRemovedEvImpl(this, add, t, cause), op, false);
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
		}

		/// <summary>
		/// removeDevice calls this when the address's removeTerminal returns false. The address
		/// stays in partitionAddrs, and only a removed-from-terminal event goes out, with no state
		/// check and no lock.
		/// </summary>
		internal void removeFromTerminal(IntraProviderAddress add, TerminalImpl t, int cause)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceModule.jtapiTrace(" Sending CalranexAddrRemovedFromTerminalEv " + add + t);
			}
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy op = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexAddrRemovedFromTerminalEvImpl(this, add, t, cause), op, false);
				}
			}
		}

		/// <summary>
		/// A key that is already present is left alone and no event is sent, so the first object
		/// stored for a number and partition stays the one lookups return.
		/// </summary>
		internal void addInternalAddress(IntraProviderAddress add, bool notify, int cause)
		{
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.partitionAddrs);
			try
			{
				com.calranex.cti.util.PartitionDN dn = new com.calranex.cti.util.PartitionDN(add.getName(), add.getPartition());
				if (!this.partitionAddrs.containsKey(dn))
				{
					this.partitionAddrs.put(dn, add);
					this.traceModule.jtapiImplTrace("Partition Internal Address Added " + dn.getDN() + " in Partition " + dn.getPartition());
					// Observers hear of a new address when the provider is IN_SERVICE (16) or the
					// caller asks for notification; otherwise the address is added silently.
					if (this.getState() == 16 || notify)
					{
						javax.telephony.ProviderObserver[] observers = this.getObservers();
						if (observers != null)
						{
							for (int i = 0; i < observers.Length; i++)
							{
								ObserverProxy op = this.getExistingObserverProxy(observers[i]);
								this.sendEvent(new CalranexAddrCreatedEvImpl(this, add, cause), op, false);
							}
						}
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
		}

		/// <summary>
		/// Sends the added-to-terminal event under the same rule as addInternalAddress: IN_SERVICE
		/// or notify. No table is changed here.
		/// </summary>
		internal void addToTerminal(IntraProviderAddress add, TerminalImpl t, bool notify, int cause)
		{
			if (this.getState() == 16 || notify)
			{
				if (this.traceModule.jtapiTraceEnabled())
				{
					this.traceModule.jtapiTrace(" Sending CalranexAddrAddedToTerminalEv " + add + t);
				}
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy op = this.getExistingObserverProxy(observers[i]);
						this.sendEvent(new CalranexAddrAddedToTerminalEvImpl(this, add, t, cause), op, false);
					}
				}
			}
		}

		/// <summary>
		/// Prefixes the message with the provider ID and the calling thread's name, and only when
		/// JTAPI tracing is on.
		/// </summary>
		public void traceRequest(string message)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				string name = global::java.lang.Thread.currentThread().getName();
				this.traceModule.jtapiTrace(this + "[" + name + "]" + message);
			}
		}

		internal global::com.calranex.cti.client.ICCNProvider getICCNProvider()
		{
			return this.ccnProvider;
		}

		/// <summary>
		/// The boolean passed to the observer manager keeps provider observer proxies (false) apart
		/// from call observer proxies (true); the remove methods below use the same flag.
		/// </summary>
		internal ObserverProxy getObserverProxy(object p1, object p2)
		{
			return this.observerManager.getObserverProxy(p1, p2, false);
		}

		internal ObserverProxy getExistingObserverProxy(object p1)
		{
			return this.observerManager.getExistingObserverProxy(p1);
		}

		internal void removeObserverProxy(object p1, object p2)
		{
			this.observerManager.removeObserverProxy(p1, p2, false);
		}

		internal ObserverProxy getCallObserverProxy(object p1, object p2)
		{
			return this.observerManager.getObserverProxy(p1, p2, true);
		}

		internal void removeCallObserverProxy(object p1, object p2)
		{
			this.observerManager.removeObserverProxy(p1, p2, true);
		}

		public long getJtapiPostConditionTimeoutMillis()
		{
			return this.postConditionTimeoutMillis;
		}

		public bool ctiDebugTraceEnabled()
		{
			return this.traceModule.ctiTraceEnabled();
		}

		public void ctiDebugTrace(string str)
		{
			this.traceModule.ctiTrace(str);
		}

		/// <summary>
		/// Reports an invalid state through the exception handler when the provider is not
		/// IN_SERVICE (16). This method has no throw of its own, so any exception comes from the
		/// handler.
		/// </summary>
		public void assertValidState()
		{
			if (this.providerState != 16)
			{
				this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 0, this.providerState, "Did not meet pre-conditions -- provider is not IN_SERVICE."));
			}
		}

		internal ConferenceChainFactory Get_conferenceChainFactory()
		{
			return this.conferenceChainFactory;
		}

		internal bool Get_modifyCallingParty()
		{
			return this.modifyCallingParty;
		}

		public bool getIgnoreFwdDestination()
		{
			return this.ignoreFwdDestination;
		}

		/// <summary>
		/// A null or empty name gives null without any table lookup.
		/// </summary>
		internal TerminalImpl findExisting(string terminalName)
		{
			TerminalImpl result = null;
			if (terminalName != null && terminalName.Length > 0)
			{
				result = this.findTerminal(terminalName);
			}
			return result;
		}

		/// <summary>
		/// Upper-cases the name, then tries mediaDevices, the media terminals and the remote
		/// terminals in that order, without taking the table locks; a null name gives null.
		/// </summary>
		protected internal javax.telephony.Terminal getAvailableTerminal(string terminalName)
		{
			if (terminalName != null)
			{
				terminalName = terminalName.ToUpper();
			}
			javax.telephony.Terminal result = null;
			if (terminalName != null)
			{
				result = (javax.telephony.Terminal)this.mediaDevices.get(terminalName);
				if (result == null)
				{
					result = this.getAvailableMediaTerminal(terminalName);
				}
				if (result == null)
				{
					result = this.getAvailableRemoteTerminal(terminalName);
				}
			}
			return result;
		}

		/// <summary>
		/// Finds or creates an external address under the raw addrType, which, unlike
		/// findExternalAddress, is not mapped through checkType. An empty number gives null and a
		/// trace.
		/// </summary>
		internal AddressImpl findMonitoringAddress(string addr, string partition, int addrType)
		{
			ExtraProviderAddress extraProviderAddress = null;
			if (addr != null && addr.Length > 0)
			{
				extraProviderAddress = this.getExtAddress(addr, partition, addrType);
				if (extraProviderAddress == null)
				{
					if (this.traceModule.jtapiTraceEnabled())
					{
						this.traceModule.jtapiImplTrace(" ProviderImpl.findMonitoringAddress creating new address for " + addr + " type " + addrType);
					}
					extraProviderAddress = new ExtraProviderAddress(addr, this, addrType, partition);
					this.setExtAddress(addr, partition, addrType, extraProviderAddress);
				}
			}
			else if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(" ProviderImpl.findMonitoringAddress couldn't create address as agent number is empty: " + addr + " type " + addrType);
			}
			return extraProviderAddress;
		}

		/// <summary>
		/// Address types 1 and -1 try the internal addresses first and fall back to the external
		/// ones; other types go straight to the external table. A null or empty number gives the
		/// shared placeholder from getMonitoringAddress.
		/// </summary>
		internal AddressImpl findAddress(string addr, string partition, int addrType)
		{
			AddressImpl result = null;
			if (addr != null && addr.Length > 0)
			{
				if (addrType == 1 || addrType == -1)
				{
					result = this.findInternalAddress(addr, partition);
				}
				if (result == null)
				{
					result = this.findExternalAddress(addr, partition, addrType);
				}
			}
			else
			{
				result = this.getMonitoringAddress(partition, addrType);
			}
			return result;
		}

		/// <summary>
		/// Finds or creates an external address stored under the fixed type 6; a null or empty
		/// number gives null.
		/// </summary>
		internal AddressImpl findHuntPilotAddress(string addr, string partition)
		{
			ExtraProviderAddress extraProviderAddress = null;
			if (addr != null && addr.Length > 0)
			{
				extraProviderAddress = this.getExtAddress(addr, partition, 6);
				if (extraProviderAddress == null)
				{
					if (this.traceModule.jtapiTraceEnabled())
					{
						this.traceModule.jtapiImplTrace(" ProviderImpl.findHuntPilotAddress creating new address for " + addr + ":" + partition + " type " + 6);
					}
					extraProviderAddress = new ExtraProviderAddress(addr, this, 6, partition);
					this.setExtAddress(addr, partition, 6, extraProviderAddress);
				}
			}
			return extraProviderAddress;
		}

		/// <summary>
		/// The requested type is first mapped through checkType. When nothing is stored under the
		/// mapped type 1 or 2, an entry stored under type 4 is taken over: its mode is changed and
		/// it is moved to the new key, so the same object is kept. For example, a lookup of 5000
		/// with type 0 stores it under 4; a later lookup with type 3 maps to 1, finds the entry
		/// under 4 and moves it to 1.
		/// </summary>
		internal AddressImpl findExternalAddress(string addr, string partition, int addrType)
		{
			int num = this.checkType(addrType);
			AddressImpl addressImpl;
			if (addr != null && addr.Length > 0)
			{
				addressImpl = this.getExtAddress(addr, partition, num);
				if (addressImpl == null)
				{
					if (num == 1 || num == 2)
					{
						addressImpl = this.getExtAddress(addr, partition, 4);
						if (addressImpl != null)
						{
							((ExtraProviderAddress)addressImpl).setAddressMode(num);
							this.removeExtAddress(addr, partition, 4);
						}
					}
					if (addressImpl == null)
					{
						if (this.traceModule.jtapiTraceEnabled())
						{
							this.traceModule.jtapiImplTrace(" ProviderImpl.findExternalAddress creating new address for " + addr + " type " + num);
						}
						addressImpl = new ExtraProviderAddress(addr, this, num, partition);
					}
					// Whether taken over or new, the address is stored under the mapped type, so
					// the next lookup with that type finds it directly.
					this.setExtAddress(addr, partition, num, (ExtraProviderAddress)addressImpl);
				}
			}
			else
			{
				// An empty number is passed on with the raw addrType; getMonitoringAddress then
				// looks up the number "Unknown" through findAddress.
				addressImpl = this.getMonitoringAddress(partition, addrType);
			}
			return addressImpl;
		}

		public javax.telephony.capabilities.ProviderCapabilities getProviderCapabilities()
		{
			return this.capabilities;
		}

		/// <summary>
		/// Copies, under the partitionAddrs lock, the internal addresses whose partition equals the
		/// argument, and returns null rather than an empty array when none match.
		/// </summary>
		public javax.telephony.Address[] getAddresses(string partition)
		{
			javax.telephony.Address[] array = null;
			com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getPartitionAddresses");
			}
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.partitionAddrs);
			try
			{
				global::java.util.Enumeration enumeration = this.partitionAddrs.elements();
				while (enumeration.hasMoreElements())
				{
					javax.telephony.Address address = (javax.telephony.Address)enumeration.nextElement();
					// C# string == compares the text, so equal partition names match, and a null
					// partition matches only addresses with a null partition.
					if (((com.calranex.jtapi.extensions.CalranexAddress)address).getPartition() == partition)
					{
						vectorLight.addElement(address);
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (!vectorLight.isEmpty())
			{
				array = new javax.telephony.Address[vectorLight.size()];
				vectorLight.copyInto(array);
			}
			return array;
		}

		/// <summary>
		/// Passes the exception to ThrowableHandler.check with the implementation tracer, then
		/// returns its printed stack trace, turned into text with the platform's default charset.
		/// </summary>
		public string logApplicationException(global::System.Exception t)
		{
			global::com.calranex.cti.util.ThrowableHandler.check(this.ToString(), t, this.traceModule.jtapiImplTracer);
			global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
			global::java.io.PrintWriter s = new global::java.io.PrintWriter(byteArrayOutputStream);
			global::java.lang.Throwable.instancehelper_printStackTrace(t, s);
			s.close();
			return global::java.lang.String.newhelper(byteArrayOutputStream.toByteArray());
		}

		/// <summary>
		/// Direct key lookup by number and partition. A miss, or a null number, is reported through
		/// the exception handler, and null is returned if the handler returns.
		/// </summary>
		public javax.telephony.Address getAddress(string number, string partition)
		{
			com.calranex.cti.util.PartitionDN dn = new com.calranex.cti.util.PartitionDN(number, partition);
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getAddress (Number = " + number + ", Partition = " + partition + ")");
			}
			if (number != null)
			{
				javax.telephony.Address address = (javax.telephony.Address)this.partitionAddrs.get(dn);
				if (address != null)
				{
					return address;
				}
			}
			this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("Address " + number + " in partition " + partition + " is not in provider's domain."));
			return null;
		}

		/// <summary>
		/// Drops the external address stored under the given number, partition and type, and
		/// returns it, or null when there was none.
		/// </summary>
		internal ExtraProviderAddress removeExtAddress(string num, string partId, int addrType)
		{
			com.calranex.cti.util.ExPartitionDN dn = new com.calranex.cti.util.ExPartitionDN(num, partId, addrType);
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceModule.jtapiTrace("Removing reference to external addresses " + num + " in partition " + partId + " addrType " + addrType + " from hashtable (size=" + this.extExtraAddresses.size() + ")");
			}
			return (ExtraProviderAddress)this.extExtraAddresses.remove(dn);
		}

		public global::com.calranex.services.tracing.ConditionalTrace getJtapiImplDebugTrace()
		{
			return this.traceModule.jtapiImplTracer;
		}

		public global::com.calranex.services.tracing.ConditionalTrace getMiscDebugTrace()
		{
			return this.traceModule.miscTracer;
		}

		/// <summary>
		/// Builds one park event per observer. The feature ID 1234 it carries is the one
		/// registerFeature uses to start park monitoring.
		/// </summary>
		public void ProviderCallParked(string parkingParty, string parkedParty, string parkDN, int devType, int reason, int callId, string LReqId, string GCallRef, string GCallId)
		{
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy op = this.getExistingObserverProxy(observers[i]);
					// Device type 1 gives call state 1, and every other device type gives 2.
					int callState = (1 == devType) ? 1 : 2;
					int parkReason;
					// Cause 10 becomes reason 1, 15 becomes 3 and 16 becomes 2; any other cause
					// becomes 101.
					switch (reason)
					{
					case 10:
						parkReason = 1;
						break;
					case 15:
						parkReason = 3;
						break;
					case 16:
						parkReason = 2;
						break;
					default:
						parkReason = 101;
						break;
					}
					if (this.traceModule.jtapiImplTraceEnabled())
					{
						this.traceModule.jtapiImplTrace(this + "CalranexCallParkEvent :ParkingParty = " + parkingParty + "Parked=" + parkedParty + "ParkDN=" + parkDN + "Reason=" + parkReason + "callstate=" + callState + "CallID=" + callId);
					}
					this.sendEvent(new CalranexProvCallParkEvImpl(this, 1234, parkingParty, parkedParty, parkDN, callState, parkReason, callId, LReqId, GCallRef, GCallId), op, false);
				}
			}
		}

		/// <summary>
		/// Static accessors give other classes of this assembly the provider's private fields and
		/// methods without making them members of the public API.
		/// </summary>
		internal static com.calranex.cti.client.ICCNProvider accessCcnProvider(ProviderImpl provider)
		{
			return provider.ccnProvider;
		}

		/// <summary>
		/// Upper-cases the name and searches mediaDevices, then the media terminals, then the
		/// remote terminals, locking each table only during its own lookup; the first hit wins.
		/// </summary>
		internal TerminalImpl findTerminal(string terminalName)
		{
			if (terminalName != null)
			{
				terminalName = terminalName.ToUpper();
			}
			TerminalImpl result;
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.mediaDevices);
			try
			{
				result = (TerminalImpl)this.mediaDevices.get(terminalName);
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (result == null)
			{
				global::System.Threading.Monitor.Enter(obj = this.extXMediaDevices);
				try
				{
					result = (TerminalImpl)this.extXMediaDevices.get(terminalName);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			if (result == null)
			{
				global::System.Threading.Monitor.Enter(obj = this.remoteDevices);
				try
				{
					result = (TerminalImpl)this.remoteDevices.get(terminalName);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			return result;
		}

		/// <summary>
		/// The terminal's class decides its table: MediaTerminalImpl is tested first, then
		/// RemoteTerminalImpl, and anything else goes to mediaDevices. An existing entry with the
		/// same upper-case name is replaced.
		/// </summary>
		internal void addTerminal(string terminalName, TerminalImpl t, bool notify, int cause)
		{
			if (terminalName != null)
			{
				terminalName = terminalName.ToUpper();
			}
			global::java.util.Hashtable obj;
			if (t is MediaTerminalImpl)
			{
				global::System.Threading.Monitor.Enter(obj = this.extXMediaDevices);
				try
				{
					this.extXMediaDevices.put(terminalName, t);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			else if (t is RemoteTerminalImpl)
			{
				global::System.Threading.Monitor.Enter(obj = this.remoteDevices);
				try
				{
					this.remoteDevices.put(terminalName, t);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			else
			{
				global::System.Threading.Monitor.Enter(obj = this.mediaDevices);
				try
				{
					this.mediaDevices.put(terminalName, t);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			// A terminal created event goes to each observer when the provider is IN_SERVICE or
			// the caller asks for notification; DeviceAdded always asks.
			if (this.getState() == 16 || notify)
			{
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy op = this.getExistingObserverProxy(observers[i]);
						this.sendEvent(new CalranexTermCreatedEvImpl(this, t, cause), op, false);
					}
				}
			}
		}

		internal static global::java.util.Hashtable accessCapabilitiesTable(ProviderImpl provider)
		{
			return provider.capabilitiesTable;
		}

		internal static bool accessDeviceRegisteredFlag(ProviderImpl provider)
		{
			return provider.deviceRegisteredFlag;
		}

		/// <summary>
		/// Returns a copy of the observer list taken under its lock, or null when there are no
		/// observers, so every caller tests for null before looping.
		/// </summary>
		public javax.telephony.ProviderObserver[] getObservers()
		{
			Assert.preCondition(this, this.listeners != null, "providerObserverVector != null", this);
			javax.telephony.ProviderObserver[] array = null;
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getObservers");
			}
			com.calranex.cti.util.ArrayList vectorLight;
			global::System.Threading.Monitor.Enter(vectorLight = this.listeners);
			try
			{
				if (!this.listeners.isEmpty())
				{
					array = new javax.telephony.ProviderObserver[this.listeners.size()];
					this.listeners.copyInto(array);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(vectorLight);
			}
			return array;
		}

		internal static void accessSendEvent(ProviderImpl provider, ProvEvImpl ev, ObserverProxy op, bool add)
		{
			provider.sendEvent(ev, op, add);
		}

		internal static void accessSetState(ProviderImpl provider, int newState)
		{
			provider.setState(newState);
		}

		internal static string accessSystemName(ProviderImpl provider)
		{
			return provider.systemName;
		}

		internal static global::java.util.Hashtable accessMediaDevices(ProviderImpl provider)
		{
			return provider.mediaDevices;
		}

		internal static global::java.util.Hashtable accessExtXMediaDevices(ProviderImpl provider)
		{
			return provider.extXMediaDevices;
		}

		internal static global::java.util.Hashtable accessRemoteDevices(ProviderImpl provider)
		{
			return provider.remoteDevices;
		}

		/// <summary>
		/// Synchronized on the provider object. Only 16, 17 and 18 pass the precondition check, and
		/// observers are told only when the value actually changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void setState(int newState)
		{
			Assert.preCondition(this, newState == 16 || newState == 17 || newState == 18, "state == Provider.IN_SERVICE || state == Provider.OUT_OF_SERVICE || state == Provider.SHUTDOWN", this);
			bool flag = false;
			if (this.providerState != newState)
			{
				flag = true;
			}
			this.providerState = newState;
			if (flag)
			{
				if (this.traceModule.miscTraceEnabled())
				{
					string str;
					switch (newState)
					{
					case 16:
						str = "IN_SERVICE";
						break;
					case 17:
						str = "OUT_OF_SERVICE";
						break;
					case 18:
						str = "SHUTDOWN";
						break;
					default:
						str = "UNKNOWN (" + newState + ")";
						break;
					}
					this.traceModule.miscTrace("Provider \"" + this + "\" changing state to " + str);
				}
				// Setting the current state again sends nothing, so repeated service callbacks do
				// not produce duplicate state events.
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy op = this.getExistingObserverProxy(observers[i]);
						this.sendEvent(ProvEvImpl.I(newState, this), op, false);
					}
				}
			}
		}

		/// <summary>
		/// Each event is marked as a new meta event and wrapped in its own event set before it is
		/// queued on the observer's proxy. A null proxy means the observer has no proxy, and the
		/// event is dropped with a trace.
		/// </summary>
		private void sendEvent(ProvEvImpl ev, ObserverProxy op, bool add)
		{
			if (op != null)
			{
				ev.markNewMetaEvent();
				// Only addObserver passes add as true, so the first state event an observer
				// receives carries a different meta code from every later event.
				ev.setMetaCode(add ? 135 : 136);
				JtapiProviderEventSet item = new JtapiProviderEventSet(ev);
				op.queueEvents(item);
			}
			else
			{
				this.jtapiDebugTrace("Observer Proxy is null: cannot deliver event");
			}
		}

		public int getState()
		{
			return this.providerState;
		}

		/// <summary>
		/// Splits on ';'. The first part is the server name and is stored under this provider as
		/// key. Later "key=value" parts whose key is in the list (any case) are stored under the
		/// list's spelling. Any other part is appended, with its ';', to the last known value. Example:
		/// "srv;login=a;passwd=b;c" gives server "srv", login "a", passwd "b;c", so a password may
		/// hold ';'.
		/// </summary>
		internal global::java.util.Hashtable parseJtapiUrl(string url)
		{
			global::java.util.Hashtable hashtable = new global::java.util.Hashtable();
			string lastKey = "";
			string[] array = new string[]
			{
				"login",
				"passwd",
				"InstanceID",
				"CertStorePassphrase",
				"appinfo",
				"ssoticket",
				"CAPF",
				"TFTP",
				"TFTPPort",
				"CAPFPort",
				"CertPath",
				"FIPSCompliant"
			};
			// A trailing ';' is added when missing, so the last segment also ends in ';' and is
			// matched by the non-greedy pattern below.
			if (url[url.Length - 1] != ';')
			{
				url += ";";
			}
			global::java.util.regex.Pattern pattern = global::java.util.regex.Pattern.compile("(.*?);");
			global::java.util.regex.Matcher matcher = pattern.matcher(global::java.lang.CharSequence.Cast(url));
			// The key ends at the first '=' and the value takes the rest of the segment, so
			// "passwd=a=b" gives passwd the value a=b.
			global::java.util.regex.Pattern pattern2 = global::java.util.regex.Pattern.compile("(.+?)=(.*)");
			if (matcher.find())
			{
				hashtable.put(this, matcher.group(1));
			}
			while (matcher.find())
			{
				string segment = matcher.group(1);
				int matchCount = 0;
				global::java.util.regex.Matcher matcher2 = pattern2.matcher(global::java.lang.CharSequence.Cast(segment));
				string key;
				while (matcher2.find())
				{
					matchCount++;
					key = matcher2.group(1);
					string value = matcher2.group(2);
					bool known = false;
					for (int i = 0; i < array.Length; i++)
					{
						if (string.Equals(key, array[i], StringComparison.OrdinalIgnoreCase))
						{
							key = array[i];
							known = true;
							break;
						}
					}
					if (known)
					{
						hashtable.put(key, value);
						lastKey = key;
					}
					else
					{
						string previous = (string)hashtable.get(lastKey);
						previous = previous + ";" + segment;
						hashtable.put(lastKey, previous);
					}
				}
				// A segment with no '=' after its first character, such as "=x" or "abc", counts
				// as no match and is appended with its ';' to the last known value.
				if (matchCount == 0)
				{
					key = (string)hashtable.get(lastKey);
					key = key + ";" + segment;
					hashtable.put(lastKey, key);
				}
			}
			return hashtable;
		}

		/// <summary>
		/// Splits on commas and keeps each integer in 1..127; other numbers are dropped and text
		/// that does not parse is traced and skipped. For example, "16,abc,200,31" gives [16, 31],
		/// and input with no valid value gives null.
		/// </summary>
		internal int[] parseProgressAsDisconnectedCauses(string str)
		{
			com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
			global::java.util.StringTokenizer stringTokenizer = new global::java.util.StringTokenizer(str, ",");
			int[] array = null;
			while (stringTokenizer.hasMoreTokens())
			{
				try
				{
					int num = global::java.lang.Integer.parseInt(stringTokenizer.nextToken());
					if (num > 0 && num <= 127)
					{
						vectorLight.addElement(new global::java.lang.Integer(num));
					}
				}
				catch (global::System.Exception t)
				{
					global::java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (mapped == null)
					{
						throw;
					}
					this.jtapiDebugTrace("parseProgressAsDisconnectedCauses: Exception caught " + global::java.lang.Throwable.instancehelper_toString(mapped));
				}
			}
			// With no valid cause the method returns null, not an empty array.
			if (!vectorLight.isEmpty())
			{
				array = new int[vectorLight.size()];
				int num2 = 0;
				com.calranex.cti.util.Iterator iterator = vectorLight.elements();
				while (iterator.hasMoreElements())
				{
					try
					{
						array[num2] = ((global::java.lang.Integer)iterator.nextElement()).intValue();
						num2++;
					}
					catch (global::System.Exception t3)
					{
						global::java.lang.Exception mapped2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t3, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (mapped2 == null)
						{
							throw;
						}
						this.jtapiDebugTrace("parseProgressAsDisconnectedCauses: Exception caught " + global::java.lang.Throwable.instancehelper_toString(mapped2));
						return null;
					}
				}
			}
			return array;
		}

		/// <summary>
		/// Turns three specific restriction causes into 2, 1 and 3, and every other cause into 0;
		/// the device, address and line restriction events carry this result.
		/// </summary>
		public int getJtapiRestrictedCause(int cause)
		{
			int result;
			if (cause == -1932787688)
			{
				result = 2;
			}
			else if (cause == -1932787502)
			{
				result = 1;
			}
			else if (cause == -1932787472)
			{
				result = 3;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Upper-case lookup in the media terminal table, without its lock; a null name gives null.
		/// </summary>
		protected internal com.calranex.jtapi.extensions.CalranexMediaTerminal getAvailableMediaTerminal(string terminalName)
		{
			if (terminalName != null)
			{
				terminalName = terminalName.ToUpper();
			}
			com.calranex.jtapi.extensions.CalranexMediaTerminal calranexMediaTerminal = null;
			if (terminalName != null)
			{
				calranexMediaTerminal = (com.calranex.jtapi.extensions.CalranexMediaTerminal)this.extXMediaDevices.get(terminalName);
			}
			return calranexMediaTerminal;
		}

		protected internal com.calranex.jtapi.extensions.CalranexRemoteTerminal getAvailableRemoteTerminal(string terminalName)
		{
			if (terminalName != null)
			{
				terminalName = terminalName.ToUpper();
			}
			com.calranex.jtapi.extensions.CalranexRemoteTerminal calranexRemoteTerminal = null;
			if (terminalName != null)
			{
				calranexRemoteTerminal = (com.calranex.jtapi.extensions.CalranexRemoteTerminal)this.remoteDevices.get(terminalName);
			}
			return calranexRemoteTerminal;
		}

		/// <summary>
		/// Asks the connection to create the device, then looks the terminal up in the tables; no
		/// terminal object is built here, so one is returned only if it was added before
		/// CreateDevice returned. A CCNException is reported as an invalid argument through the
		/// exception handler.
		/// </summary>
		private TerminalImpl tryCreateTerminal(string terminalName)
		{
			TerminalImpl result = null;
			this.assertValidState();
			try
			{
				global::com.calranex.cti.client.ICCNDevice iCCNDevice = this.ccnProvider.CreateDevice(terminalName);
				if (iCCNDevice != null)
				{
					result = this.findTerminal(terminalName);
				}
			}
			catch (global::com.calranex.cti.client.CCNException ex)
			{
				global::com.calranex.cti.client.CCNException ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::com.calranex.cti.client.CCNException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (this.traceModule.jtapiTraceEnabled())
				{
					this.traceRequest(this + " tryCreateTerminal caught CCNException " + global::java.lang.Throwable.instancehelper_toString(ex2));
				}
				this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("Terminal " + terminalName + "tryCreateTerminal caught CCNException  :" + global::java.lang.Throwable.instancehelper_toString(ex2)));
			}
			return result;
		}

		/// <summary>
		/// Moves to SHUTDOWN before the observer list and proxies are cleared, so the observers
		/// still receive the state change event.
		/// </summary>
		private void removeListeners()
		{
			if (this.closeToken.take())
			{
				this.setState(18);
				this.listeners.removeAllElements();
				this.observerManager.removeAll();
			}
		}

		/// <summary>
		/// With observers present, each one gets the password-expiry event and nothing stays
		/// pending. With none, the value is kept so that addObserver can replay it later.
		/// </summary>
		public void ProviderAuthenticationInfoEvent(int daysToExpire)
		{
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null && observers.Length > 0)
			{
				this.jtapiDebugTrace("ProviderAuthenticationInfoEvent: " + daysToExpire + " days until password expires.");
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy op = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexProvAuthenticationInfoEvImpl(this, daysToExpire), op, false);
				}
				this.eventUnavailable = -1;
			}
			else
			{
				this.eventUnavailable = daysToExpire;
			}
		}

		public javax.telephony.capabilities.ProviderCapabilities getCapabilities()
		{
			return this.capabilities;
		}

		/// <summary>
		/// Each call returns a new default capabilities object; the terminal- and address-specific
		/// overloads further down return the same defaults.
		/// </summary>
		public javax.telephony.capabilities.CallCapabilities getCallCapabilities()
		{
			return new CallCapabilitiesImpl();
		}

		public javax.telephony.capabilities.ConnectionCapabilities getConnectionCapabilities()
		{
			return new ConnectionCapabilitiesImpl();
		}

		public javax.telephony.capabilities.AddressCapabilities getAddressCapabilities()
		{
			return new AddressCapabilitiesImpl();
		}

		public javax.telephony.capabilities.TerminalConnectionCapabilities getTerminalConnectionCapabilities()
		{
			return new TermConnCapabilitiesImpl();
		}

		public javax.telephony.capabilities.TerminalCapabilities getTerminalCapabilities()
		{
			return new TerminalCapabilitiesImpl();
		}

		/// <summary>
		/// Opens park monitoring on the connection once. It needs IN_SERVICE and the park
		/// monitoring capability, and a failed capability check is reported as a privilege
		/// violation.
		/// </summary>
		public void startCallParkMonitor()
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + "Request: startCallParkMonitor");
			}
			// An already started monitor returns at once, before the state check.
			if (this.parkMonitorStarted)
			{
				return;
			}
			this.assertValidState();
			if (!this.capabilities.canMonitorParkDNs())
			{
				this.exceptionHandler.handle(this, new PrivilegeViolationExceptionImpl(2, "Provider can't monitor Park Dns"));
			}
			else if (this.ccnProvider != null)
			{
				ParkDnObserverImpl parkObserver = new ParkDnObserverImpl(this);
				try
				{
					this.ccnProvider.OpenParkDns(parkObserver);
				}
				catch (global::System.Exception t)
				{
					global::java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (mapped == null)
					{
						throw;
					}
					if (this.traceModule.miscTraceEnabled())
					{
						int hResult = ((global::com.calranex.cti.client.CCNException)mapped).getHResult();
						this.traceModule.miscTrace(this + "CCNException not handled for OpenParkDns():" + hResult);
					}
				}
				// The flag is set even when OpenParkDns failed and the failure was only traced, so
				// a later start returns early until stop or a capability change clears it.
				this.parkMonitorStarted = true;
			}
		}

		/// <summary>
		/// Stops park monitoring. A provider that is not IN_SERVICE and a monitor that was never
		/// started are both reported through the exception handler.
		/// </summary>
		public void stopCallParkMonitor()
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + "Request: stopCallParkMonitor");
			}
			if (this.providerState != 16)
			{
				this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 0, this.providerState, "Did not meet pre-conditions -- provider is not IN_SERVICE."));
			}
			if (!this.parkMonitorStarted)
			{
				this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 0, this.parkMonitorStarted ? 1 : 0, "Monitor not set"));
			}
			else if (this.ccnProvider != null)
			{
				try
				{
					this.ccnProvider.CloseParkDns();
				}
				catch (global::System.Exception t)
				{
					global::java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (mapped == null)
					{
						throw;
					}
					if (this.traceModule.miscTraceEnabled())
					{
						int hResult = ((global::com.calranex.cti.client.CCNException)mapped).getHResult();
						this.traceModule.miscTrace(this + "CCNException not handled for CloseParkDns():" + hResult);
					}
				}
				finally
				{
					// The flag is cleared in finally, so it goes back to false even when
					// CloseParkDns throws.
					this.parkMonitorStarted = false;
				}
			}
		}

		public javax.telephony.Call[] getCalls()
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getCalls");
			}
			return this.callFactory.getCalls();
		}

		/// <summary>
		/// Device initialization runs on its own DeviceInitThread, which is given this provider
		/// twice; only the first ProviderInService starts it.
		/// </summary>
		private void startDeviceInit()
		{
			if (this.traceModule.miscTraceEnabled())
			{
				this.traceModule.miscTrace("Provider " + this.systemName + " open, beginning device initialization");
			}
			new DeviceInitThread(this, this).start();
		}

		/// <summary>
		/// For each of the terminal's addresses, removeTerminal decides the event: true removes the
		/// address from the provider, false only detaches it from this terminal. The terminal then
		/// leaves its table, and a terminal removed event goes out with no state check.
		/// </summary>
		private void removeDevice(string terminalName, TerminalImpl t, int cause)
		{
			if (terminalName != null)
			{
				terminalName = terminalName.ToUpper();
			}
			javax.telephony.Address[] addresses = t.getAddresses();
			if (addresses != null)
			{
				for (int i = 0; i < addresses.Length; i++)
				{
					if (((IntraProviderAddress)addresses[i]).removeTerminal(t))
					{
						this.removeInternalAddress(addresses[i], t, cause);
					}
					else
					{
						this.removeFromTerminal((IntraProviderAddress)addresses[i], t, cause);
					}
				}
			}
			global::java.util.Hashtable obj;
			// The same class tests as in addTerminal pick the table, so a terminal is removed from
			// the table it was added to.
			if (t is MediaTerminalImpl)
			{
				global::System.Threading.Monitor.Enter(obj = this.extXMediaDevices);
				try
				{
					this.extXMediaDevices.remove(terminalName);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			else if (t is RemoteTerminalImpl)
			{
				global::System.Threading.Monitor.Enter(obj = this.remoteDevices);
				try
				{
					this.remoteDevices.remove(terminalName);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			else
			{
				global::System.Threading.Monitor.Enter(obj = this.mediaDevices);
				try
				{
					this.mediaDevices.remove(terminalName);
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy op = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexTermRemovedEvImpl(this, t, cause), op, false);
				}
			}
		}

		/// <summary>
		/// The address activated event is sent while the partitionAddrs lock is held, which keeps
		/// it from running at the same time as locked adds and removes of addresses.
		/// </summary>
		internal void notifyAddressActive(IntraProviderAddress intraprovideraddress)
		{
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.partitionAddrs);
			try
			{
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy op = this.getExistingObserverProxy(observers[i]);
						this.sendEvent(new CalranexAddrActivatedEvImpl(this, intraprovideraddress), op, false);
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
		}

		internal void notifyAddressActiveOnTerminal(IntraProviderAddress add, TerminalImpl t)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceModule.jtapiTrace(" Sending CalranexAddrActivatedOnTerminalEvImpl " + add + t);
			}
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy op = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexAddrActivatedOnTerminalEvImpl(this, add, t), op, false);
				}
			}
		}

		/// <summary>
		/// Maps the restriction cause once, then sends the restricted event to each observer under
		/// the partitionAddrs lock.
		/// </summary>
		internal void notifyAddressRestrictedByCause(javax.telephony.Address address, int cause)
		{
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.partitionAddrs);
			try
			{
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					int jtapiRestrictedCause = this.getJtapiRestrictedCause(cause);
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy op = this.getExistingObserverProxy(observers[i]);
						this.sendEvent(new CalranexAddrRestrictedEvImpl(this, address, jtapiRestrictedCause), op, false);
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
		}

		internal void notifyAddressRestrictedOnTerminalByCause(IntraProviderAddress add, TerminalImpl t, int cause)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceModule.jtapiTrace(" Sending CalranexAddrRestrictedOnTerminalEv " + add + t);
			}
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				int jtapiRestrictedCause = this.getJtapiRestrictedCause(cause);
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy op = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexAddrRestrictedOnTerminalEvImpl(this, add, t, jtapiRestrictedCause), op, false);
				}
			}
		}

		/// <summary>
		/// Copies every internal address under the partitionAddrs lock, in no defined order, and
		/// returns null when there are none.
		/// </summary>
		public javax.telephony.Address[] getAddresses()
		{
			javax.telephony.Address[] array = null;
			com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getAddresses");
			}
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.partitionAddrs);
			try
			{
				global::java.util.Enumeration enumeration = this.partitionAddrs.elements();
				while (enumeration.hasMoreElements())
				{
					vectorLight.addElement(enumeration.nextElement());
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (!vectorLight.isEmpty())
			{
				array = new javax.telephony.Address[vectorLight.size()];
				vectorLight.copyInto(array);
			}
			return array;
		}

		/// <summary>
		/// Uses the number "Unknown" as a shared placeholder, so every empty-number lookup with the
		/// same partition and type returns the same address.
		/// </summary>
		internal AddressImpl getMonitoringAddress(string partition, int addrType)
		{
			return this.findAddress("Unknown", partition, addrType);
		}

		/// <summary>
		/// The key combines number, partition and raw type; callers that want type mapping run
		/// checkType first.
		/// </summary>
		internal ExtraProviderAddress getExtAddress(string number, string partition, int addrType)
		{
			com.calranex.cti.util.ExPartitionDN dn = new com.calranex.cti.util.ExPartitionDN(number, partition, addrType);
			return (ExtraProviderAddress)this.extExtraAddresses.get(dn);
		}

		/// <summary>
		/// Stores the address and returns the one it replaced, or null when the key was new.
		/// </summary>
		internal ExtraProviderAddress setExtAddress(string number, string partition, int addrType, ExtraProviderAddress eprovideraddress)
		{
			com.calranex.cti.util.ExPartitionDN dn = new com.calranex.cti.util.ExPartitionDN(number, partition, addrType);
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceModule.jtapiTrace("Adding reference to external addresses " + number + " in partition " + partition + " addrType " + addrType + " in hashtable");
			}
			return (ExtraProviderAddress)this.extExtraAddresses.put(dn, eprovideraddress);
		}

		/// <summary>
		/// Types -1 and 0 map to 4, types 1 and 3 map to 1, type 2 stays 2, and every other value
		/// maps to 4.
		/// </summary>
		internal int checkType(int addrType)
		{
			int result;
			switch (addrType)
			{
			case -1:
			case 0:
				result = 4;
				break;
			case 1:
			case 3:
				result = 1;
				break;
			case 2:
				result = 2;
				break;
			default:
				result = 4;
				break;
			}
			return result;
		}

		public bool getCallbackGuardEnabled()
		{
			return this.observerManager.getCallbackGuardEnabled();
		}

		/// <summary>
		/// Produces "(" + provider ID + ")", which prefixes most trace lines of this class.
		/// </summary>
		public override string ToString()
		{
			return "(" + this.getProviderID() + ")";
		}

		/// <summary>
		/// Registers the pickup group with the connection. On a CCNException the handler is called
		/// for each check that matches the result code in turn; when it returns normally the next
		/// report follows, ending with a generic platform error.
		/// </summary>
		public void registerPickupAlert(com.calranex.jtapi.extensions.CalranexPickupGroup cpg)
		{
			this.jtapiDebugTrace("request: registerPickupAlert");
			try
			{
				this.ccnProvider.registerPickupAlert(cpg.getPickupGroupDN(), cpg.getPickupGroupPartition());
			}
			catch (global::com.calranex.cti.client.CCNException ex)
			{
				global::com.calranex.cti.client.CCNException ex3 = IKVM.Runtime.ByteCodeHelper.MapException<global::com.calranex.cti.client.CCNException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				int hResult = ex3.getHResult();
				if (hResult == -1932787459)
				{
					this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 3, this.getState(), "Pickup group '" + cpg + "' is already registered in this provider.", hResult));
				}
				if (hResult == -1932787459 || hResult == -1932787458)
				{
					this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 3, this.getState(), "Invalid Pickup Group: '" + cpg + "'.", hResult));
				}
				this.exceptionHandler.handle(this, new PlatformExceptionImpl("CCNException not handled: " + global::java.lang.Throwable.instancehelper_toString(ex3), hResult));
			}
		}

		/// <summary>
		/// Mirrors registerPickupAlert for removal, with its own result code for a registration
		/// that was not found.
		/// </summary>
		public void unregisterPickupAlert(com.calranex.jtapi.extensions.CalranexPickupGroup cpg)
		{
			this.jtapiDebugTrace("request: unregisterPickupAlert");
			try
			{
				this.ccnProvider.unregisterPickupAlert(cpg.getPickupGroupDN(), cpg.getPickupGroupPartition());
			}
			catch (global::com.calranex.cti.client.CCNException ex)
			{
				global::com.calranex.cti.client.CCNException ex3 = IKVM.Runtime.ByteCodeHelper.MapException<global::com.calranex.cti.client.CCNException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				int hResult = ex3.getHResult();
				if (hResult == -1932787457)
				{
					this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 3, this.getState(), "Registeration for Pickup group '" + cpg + "' was not found in this provider.", hResult));
				}
				if (hResult == -1932787457 || hResult == -1932787458)
				{
					this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 3, this.getState(), "Invalid Pickup Group: '" + cpg + "'.", hResult));
				}
				this.exceptionHandler.handle(this, new PlatformExceptionImpl("CCNException not handled: " + global::java.lang.Throwable.instancehelper_toString(ex3), hResult));
			}
		}

		/// <summary>
		/// Gives the server version only while IN_SERVICE (16); in every other state, and after
		/// shutdown, it gives an empty string.
		/// </summary>
		public string getVersion()
		{
			if (this.ccnProvider != null)
			{
				if (this.getState() == 16)
				{
					return this.ccnProvider.getCallManagerVersion();
				}
				return "";
			}
			return "";
		}

		public long getRouteSelectTimeout()
		{
			return this.routeSelectTimeout;
		}

		/// <summary>
		/// Asks the connection for its current server name while it exists; after shutdown it
		/// returns the name cached at the last ProviderInService, or the initial empty string.
		/// </summary>
		public string getName()
		{
			if (this.ccnProvider != null)
			{
				return this.ccnProvider.getCurrentServerName();
			}
			return this.currentServerName;
		}

		/// <summary>
		/// Uses the call held by the RTP handle; without one it asks the media terminal's device by
		/// the handle's notify ID. The call object comes from the call factory by global call ID,
		/// or null when no call is found.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexCall getCall(com.calranex.jtapi.extensions.CalranexRTPHandle crtph)
		{
			RTPHandleImpl rTPHandleImpl = (RTPHandleImpl)crtph;
			global::com.calranex.cti.client.ICCNCall iCCNCall = rTPHandleImpl.getCCNCall();
			global::com.calranex.cti.client.ICCNDevice cCNDevice = rTPHandleImpl.getMediaTerminal().device;
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getCall (" + rTPHandleImpl.getNotifyId() + ") ");
			}
			if (iCCNCall == null && cCNDevice != null)
			{
				iCCNCall = cCNDevice.getCCNCall(rTPHandleImpl.getNotifyId());
			}
			if (iCCNCall != null)
			{
				return this.callFactory.getCall(iCCNCall.getGlobalCallID());
			}
			return null;
		}

		/// <summary>
		/// Leg values of 0 or less give null at once. Otherwise the connection's calls are searched
		/// for the first one with this leg, and a failed enumeration gives null.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexCall getCall(int callLeg)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getCall from call leg(" + callLeg + ") ");
			}
			if (callLeg <= 0)
			{
				return null;
			}
			global::java.util.Enumeration enumeration = null;
			try
			{
				// A Java exception from the enumeration is traced and leaves the enumeration null,
				// so the loop is skipped and null is returned.
				enumeration = this.ccnProvider.EnumerateCalls();
			}
			catch (global::System.Exception t)
			{
				global::java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				this.jtapiDebugTrace("Exception when enumerating calls ProviderImpl::getCall(int) " + global::java.lang.Throwable.instancehelper_toString(mapped));
			}
			while (enumeration != null && enumeration.hasMoreElements())
			{
				global::com.calranex.cti.client.ICCNCall iCCNCall = (global::com.calranex.cti.client.ICCNCall)enumeration.nextElement();
				if (iCCNCall != null && iCCNCall.getCallID().callLegID == callLeg)
				{
					CallImpl call = this.callFactory.getCall(iCCNCall.getGlobalCallID());
					this.jtapiDebugTrace("Response:getCall with callleg=" + call);
					return call;
				}
			}
			return null;
		}

		/// <summary>
		/// Both handles must be positive; a call matches when its global call ID has both the call
		/// ID and the call manager ID given.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexCall getCall(int gcidHandle, int cmHandle)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getCall from gcid/cm(" + gcidHandle + "/" + cmHandle + ") ");
			}
			if (gcidHandle <= 0 || cmHandle <= 0)
			{
				return null;
			}
			global::java.util.Enumeration enumeration = null;
			try
			{
				enumeration = this.ccnProvider.EnumerateCalls();
			}
			catch (global::System.Exception t)
			{
				global::java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				this.jtapiDebugTrace("Exception when enumerating calls ProviderImpl::getCall(int, int) " + global::java.lang.Throwable.instancehelper_toString(mapped));
			}
			while (enumeration != null && enumeration.hasMoreElements())
			{
				global::com.calranex.cti.client.ICCNCall iCCNCall = (global::com.calranex.cti.client.ICCNCall)enumeration.nextElement();
				if (iCCNCall != null && iCCNCall.getGlobalCallID().callID == gcidHandle && iCCNCall.getGlobalCallID().callManagerID == cmHandle)
				{
					CallImpl call = this.callFactory.getCall(iCCNCall.getGlobalCallID());
					this.jtapiDebugTrace("Response:getCall with callleg=" + call);
					return call;
				}
			}
			return null;
		}

		/// <summary>
		/// Scans all internal addresses by number, whatever their partition, and returns the first
		/// match in the table's enumeration order. When the number exists in several partitions,
		/// which one is returned is not fixed.
		/// </summary>
		public javax.telephony.Address getAddress(string number)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getAddress (Number = " + number + ")");
			}
			if (number != null)
			{
				global::java.util.Hashtable obj;
				global::System.Threading.Monitor.Enter(obj = this.partitionAddrs);
				try
				{
					global::java.util.Enumeration enumeration = this.partitionAddrs.elements();
					while (enumeration.hasMoreElements())
					{
						javax.telephony.Address address = (javax.telephony.Address)enumeration.nextElement();
						if (address.getName() == number)
						{
							if (this.traceModule.jtapiTraceEnabled())
							{
								this.traceRequest(this + " getAddress (" + number + ") Partition = " + ((com.calranex.jtapi.extensions.CalranexAddress)address).getPartition());
							}
							return address;
						}
					}
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			// No match, or a null number, is reported through the exception handler, and null is
			// returned if the handler returns.
			this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("Address " + number + " is not in provider's domain."));
			return null;
		}

		/// <summary>
		/// Gathers the three terminal tables one after another, each under its own lock, so the
		/// result is not one atomic snapshot; it is null when all three are empty.
		/// </summary>
		public javax.telephony.Terminal[] getTerminals()
		{
			javax.telephony.Terminal[] array = null;
			com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getTerminals ");
			}
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.mediaDevices);
			try
			{
				global::java.util.Enumeration enumeration = this.mediaDevices.elements();
				while (enumeration.hasMoreElements())
				{
					vectorLight.addElement(enumeration.nextElement());
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			global::System.Threading.Monitor.Enter(obj = this.extXMediaDevices);
			try
			{
				global::java.util.Enumeration enumeration = this.extXMediaDevices.elements();
				while (enumeration.hasMoreElements())
				{
					vectorLight.addElement(enumeration.nextElement());
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			global::System.Threading.Monitor.Enter(obj = this.remoteDevices);
			try
			{
				global::java.util.Enumeration enumeration = this.remoteDevices.elements();
				while (enumeration.hasMoreElements())
				{
					vectorLight.addElement(enumeration.nextElement());
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (!vectorLight.isEmpty())
			{
				array = new javax.telephony.Terminal[vectorLight.size()];
				vectorLight.copyInto(array);
			}
			return array;
		}

		/// <summary>
		/// Copies only the media terminals, under their table's lock, and returns null when there
		/// are none.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexMediaTerminal[] getMediaTerminals()
		{
			com.calranex.jtapi.extensions.CalranexMediaTerminal[] array = null;
			com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getMediaTerminals");
			}
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.extXMediaDevices);
			try
			{
				global::java.util.Enumeration enumeration = this.extXMediaDevices.elements();
				while (enumeration.hasMoreElements())
				{
					vectorLight.addElement(enumeration.nextElement());
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (!vectorLight.isEmpty())
			{
				array = new com.calranex.jtapi.extensions.CalranexMediaTerminal[vectorLight.size()];
				vectorLight.copyInto(array);
			}
			return array;
		}

		/// <summary>
		/// Looks the terminal up in all three tables with findTerminal. A null or unknown name is
		/// reported through the exception handler, and null is returned if the handler returns.
		/// </summary>
		public javax.telephony.Terminal getTerminal(string terminalName)
		{
			TerminalImpl terminalImpl = null;
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getTerminal " + terminalName);
			}
			if (terminalName != null)
			{
				terminalImpl = this.findTerminal(terminalName);
			}
			if (terminalImpl == null)
			{
				this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("Terminal " + terminalName + " is not in provider's domain."));
			}
			return terminalImpl;
		}

		/// <summary>
		/// Upper-case lookup in the media terminal table only; a miss is reported as an invalid
		/// argument.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexMediaTerminal getMediaTerminal(string terminalName)
		{
			com.calranex.jtapi.extensions.CalranexMediaTerminal calranexMediaTerminal = null;
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getMediaTerminal " + terminalName);
			}
			if (terminalName != null)
			{
				calranexMediaTerminal = (com.calranex.jtapi.extensions.CalranexMediaTerminal)this.extXMediaDevices.get(terminalName.ToUpper());
			}
			if (calranexMediaTerminal == null)
			{
				this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("CalranexMediaTerminal " + terminalName + " is not in provider's domain."));
			}
			return calranexMediaTerminal;
		}

		/// <summary>
		/// The name is upper-cased and trimmed before anything else, so " sep1 " and "SEP1" ask for
		/// the same terminal.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexTerminal createTerminal(string terminalName)
		{
			terminalName = terminalName.ToUpper();
			terminalName = terminalName.Trim();
			TerminalImpl terminalImpl = null;
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: createTerminal " + terminalName);
			}
			// Without the capability to observe any terminal, a privilege violation is reported
			// and no device is created.
			if (!this.capabilities.canObserveAnyTerminal())
			{
				this.exceptionHandler.handle(this, new PrivilegeViolationExceptionImpl(2, " insufficient privileges for creating Terminal"));
			}
			else
			{
				terminalImpl = this.tryCreateTerminal(terminalName);
			}
			// A null result, from missing privilege or from tryCreateTerminal, is reported as a
			// terminal outside the provider's domain.
			if (terminalImpl == null)
			{
				this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("Terminal " + terminalName + " is not in provider's domain."));
			}
			return terminalImpl;
		}

		/// <summary>
		/// Removes a terminal that the application created. The privilege check, the existence
		/// check and the dynamic-creation check each report through the exception handler.
		/// </summary>
		public void deleteTerminal(com.calranex.jtapi.extensions.CalranexTerminal ct)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: deleteTerminal " + ct.getName());
			}
			if (!this.capabilities.canObserveAnyTerminal())
			{
				this.exceptionHandler.handle(this, new PrivilegeViolationExceptionImpl(2, "application cannot remove this terminal"));
			}
			TerminalImpl terminalImpl = this.findTerminal(ct.getName());
			if (terminalImpl == null)
			{
				this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl(ct.getName() + " no such Terminal exists"));
			}
			// Terminals that were not created dynamically are refused with a privilege violation
			// and are not removed.
			if (!((TerminalImpl)ct).isCreatedDynamically())
			{
				this.exceptionHandler.handle(this, new PrivilegeViolationExceptionImpl(2, "application cannot remove this Terminal"));
			}
			else
			{
				this.assertValidState();
				// The terminal is closed only when the connection reports it as created solely on
				// demand; RemoveDevice is then called in either case.
				if (this.ccnProvider.isOnlyCreatedDynamically(ct.getName()))
				{
					((TerminalImpl)ct).close();
				}
				try
				{
					this.ccnProvider.RemoveDevice(ct.getName());
				}
				catch (global::com.calranex.cti.client.CCNException ex)
				{
					global::com.calranex.cti.client.CCNException ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::com.calranex.cti.client.CCNException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					if (this.traceModule.jtapiTraceEnabled())
					{
						this.traceRequest(this + " deleteTerminal caught CCNException " + global::java.lang.Throwable.instancehelper_toString(ex2));
					}
					this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl(ct + "deleteTerminal caught CCNException  :" + global::java.lang.Throwable.instancehelper_toString(ex2)));
				}
			}
		}

		/// <summary>
		/// Runs once, when the shutdown token grants it and a connection exists. The connection is
		/// set to null in finally, so it is dropped even when Close throws.
		/// </summary>
		public void shutdown()
		{
			this.traceRequest(this + " Request: shutdown");
			if (this.shutdownToken.take() && this.ccnProvider != null)
			{
				// Observers are removed, after the SHUTDOWN state has been sent to them, before
				// the connection is closed.
				this.removeListeners();
				try
				{
					this.ccnProvider.Close();
				}
				catch (global::com.calranex.cti.client.CCNException ex)
				{
					global::com.calranex.cti.client.CCNException ex3 = IKVM.Runtime.ByteCodeHelper.MapException<global::com.calranex.cti.client.CCNException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					this.traceModule.jtapiImplTrace("Caught exception while closing provider: " + global::java.lang.Throwable.instancehelper_toString(ex3));
				}
				finally
				{
					this.ccnProvider = null;
				}
			}
		}

		/// <summary>
		/// Needs IN_SERVICE. A failure to create a global call ID is reported as an unavailable
		/// resource; if the handler returns, the call factory is given a null ID.
		/// </summary>
		public javax.telephony.Call createCall()
		{
			com.calranex.cti.client.CCNGlobalCallID cCNGlobalCallID = null;
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: createCall");
			}
			this.assertValidState();
			try
			{
				cCNGlobalCallID = this.ccnProvider.CreateGlobalCallID();
			}
			catch (global::com.calranex.cti.client.CCNException ex)
			{
				global::com.calranex.cti.client.CCNException ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::com.calranex.cti.client.CCNException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this.exceptionHandler.handle(this, new ResourceUnavailableExceptionImpl(0, "Caught exception while creating GlobalCallID: " + global::java.lang.Throwable.instancehelper_toString(ex2)));
			}
			return this.callFactory.createCall(cCNGlobalCallID);
		}

		/// <summary>
		/// Synchronized on the provider object. The call must be IDLE (state 32) before it is
		/// marked unavailable with cause 34, the same cause ProviderOutOfService uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void deleteCall(javax.telephony.Call c)
		{
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + " Request: deleteCall for call:" + c);
			}
			this.assertValidState();
			if (c != null)
			{
				try
				{
					// An InvalidStateException raised in this block, as by the handler for a call
					// that is not IDLE, is rethrown below, so the call is not marked unavailable.
					if (32 != c.getState())
					{
						this.exceptionHandler.handle(this, new InvalidStateExceptionImpl(this, 1, c.getState(), "Did not meet pre-conditions -- call not in IDLE state."));
					}
				}
				catch (global::System.Exception t)
				{
					global::java.lang.Exception t2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (t2 == null)
					{
						throw;
					}
					this.jtapiDebugTrace("DeleteCall: Exception caught " + global::java.lang.Throwable.instancehelper_toString(t2));
					// A NullPointerException is only traced, and the method goes on to mark the
					// call unavailable.
					if (t2 is global::java.lang.NullPointerException)
					{
						if (this.traceModule.jtapiImplTraceEnabled())
						{
							this.traceModule.jtapiImplTrace(this + " null call in deletecall");
						}
					}
					else if (t2 is javax.telephony.InvalidStateException)
					{
						throw (javax.telephony.InvalidStateException)t2;
					}
				}
				// Any Java exception from marking the call unavailable is traced and not passed
				// on.
				try
				{
					((CallImpl)c).sendUnavailable(34);
				}
				catch (global::System.Exception t3)
				{
					global::java.lang.Exception t4 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t3, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (t4 == null)
					{
						throw;
					}
					if (this.traceModule.jtapiImplTraceEnabled())
					{
						this.traceModule.jtapiImplTrace(this + " caught exception in deleteCall " + global::java.lang.Throwable.instancehelper_toString(t4));
					}
				}
			}
		}

		/// <summary>
		/// Synchronized on the provider object as well as holding the list lock. Adding the same
		/// observer again does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void addObserver(javax.telephony.ProviderObserver po)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: addObserver");
			}
			if (po != null)
			{
				com.calranex.cti.util.ArrayList vectorLight;
				global::System.Threading.Monitor.Enter(vectorLight = this.listeners);
				try
				{
					if (!this.listeners.contains(po))
					{
						// The proxy is created before the observer is listed, and the first event,
						// sent with add set, carries the current state.
						ObserverProxy op = this.getObserverProxy(po, this);
						this.listeners.addElement(po);
						this.sendEvent(ProvEvImpl.I(this.providerState, this), op, true);
						// A pending password-expiry value, anything other than -1 or 65535, is
						// replayed through ProviderAuthenticationInfoEvent. It reaches every
						// current observer, not just the new one, and the pending value is then
						// reset to -1.
						if (this.eventUnavailable != 65535 && this.eventUnavailable != -1)
						{
							this.ProviderAuthenticationInfoEvent(this.eventUnavailable);
						}
					}
				}
				finally
				{
					global::System.Threading.Monitor.Exit(vectorLight);
				}
			}
		}

		/// <summary>
		/// Unlisted observers are ignored. A listed one is removed from the list, and then the
		/// proxy found for it is removed from the observer manager.
		/// </summary>
		public void removeObserver(javax.telephony.ProviderObserver po)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: removeObserver");
			}
			if (po != null)
			{
				com.calranex.cti.util.ArrayList vectorLight;
				global::System.Threading.Monitor.Enter(vectorLight = this.listeners);
				try
				{
					if (this.listeners.contains(po))
					{
						this.listeners.removeElement(po);
						ObserverProxy existingObserverProxy = this.getExistingObserverProxy(po);
						this.removeObserverProxy(existingObserverProxy.getObserver(), this);
					}
				}
				finally
				{
					global::System.Threading.Monitor.Exit(vectorLight);
				}
			}
		}

		/// <summary>
		/// The terminal- and address-specific capability queries ignore their arguments and return
		/// the provider-wide defaults.
		/// </summary>
		public javax.telephony.capabilities.ProviderCapabilities getProviderCapabilities(javax.telephony.Terminal terminal)
		{
			return this.getCapabilities();
		}

		public javax.telephony.capabilities.CallCapabilities getCallCapabilities(javax.telephony.Terminal terminal, javax.telephony.Address address)
		{
			return this.getCallCapabilities();
		}

		public javax.telephony.capabilities.ConnectionCapabilities getConnectionCapabilities(javax.telephony.Terminal terminal, javax.telephony.Address address)
		{
			return this.getConnectionCapabilities();
		}

		public javax.telephony.capabilities.AddressCapabilities getAddressCapabilities(javax.telephony.Terminal terminal)
		{
			return this.getAddressCapabilities();
		}

		public javax.telephony.capabilities.TerminalConnectionCapabilities getTerminalConnectionCapabilities(javax.telephony.Terminal terminal)
		{
			return this.getTerminalConnectionCapabilities();
		}

		public javax.telephony.capabilities.TerminalCapabilities getTerminalCapabilities(javax.telephony.Terminal terminal)
		{
			return this.getTerminalCapabilities();
		}

		/// <summary>
		/// Always true, so the connection is told that device registration callbacks are wanted.
		/// </summary>
		public bool getDeviceRegisteredEnabled()
		{
			return true;
		}

		/// <summary>
		/// When the terminal is known, its login user name is set and, with feature 1235 on, the
		/// terminal not restricted and the provider IN_SERVICE, a registered event goes out. When
		/// it is unknown, the user name is kept for DeviceAdded to apply.
		/// </summary>
		public void DeviceRegistered(global::com.calranex.cti.client.ICCNDevice iccndevice, int i, string regUserName, int regType, int unicodeCap, int locale, int protocolType)
		{
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + "DeviceRegistered with ICCNDevice - name = " + iccndevice + ", Unicode cap = " + unicodeCap + ", Locale = " + locale + ", Proto = " + protocolType + ", EMLoginUsername = " + regUserName + ", RegistrationType = " + regType);
			}
			if (iccndevice != null)
			{
				TerminalImpl terminalImpl = this.findTerminal(iccndevice.getName());
				if (terminalImpl != null)
				{
					terminalImpl.setEMLoginUsername(regUserName);
					if (this.deviceRegisteredFlag && !terminalImpl.isRestricted() && this.providerState == 16)
					{
						javax.telephony.ProviderObserver[] observers = this.getObservers();
						if (observers != null)
						{
							for (int i2 = 0; i2 < observers.Length; i2++)
							{
								ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i2]);
								// Observers without a proxy are skipped here instead of being
								// traced by sendEvent.
								if (existingObserverProxy != null)
								{
									this.sendEvent(new CalranexProvTerminalRegisteredEvImpl(this, 1235, terminalImpl), existingObserverProxy, false);
								}
							}
						}
					}
				}
				else
				{
					// Keyed by the device name as the connection reports it, which is the key
					// DeviceAdded checks for the same device.
					this.capabilitiesTable.put(iccndevice.getName(), regUserName);
				}
			}
		}

		/// <summary>
		/// Same handling as the ICCNDevice overload, using the name from the device info.
		/// </summary>
		public void DeviceRegistered(global::com.calranex.cti.client.CCNDeviceInfo ccndeviceinfo, int i, string regUserName, int regType, int unicodeCap, int locale)
		{
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + "DeviceRegistered with CCNDeviceInfo - name = " + ccndeviceinfo.name + " EMLoginUsername=" + regUserName);
			}
			TerminalImpl terminalImpl = this.findTerminal(ccndeviceinfo.name);
			if (terminalImpl != null)
			{
				terminalImpl.setEMLoginUsername(regUserName);
				if (this.deviceRegisteredFlag && !terminalImpl.isRestricted() && this.providerState == 16)
				{
					javax.telephony.ProviderObserver[] observers = this.getObservers();
					if (observers != null)
					{
						for (int i2 = 0; i2 < observers.Length; i2++)
						{
							ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i2]);
							if (existingObserverProxy != null)
							{
								this.sendEvent(new CalranexProvTerminalRegisteredEvImpl(this, 1235, terminalImpl), existingObserverProxy, false);
							}
						}
					}
				}
			}
			else
			{
				this.capabilitiesTable.put(ccndeviceinfo.name, regUserName);
			}
		}

		/// <summary>
		/// Any pending user name for the device is dropped; an unregistered event goes out under
		/// the same conditions as the registered one and carries the cause.
		/// </summary>
		public void DeviceUnregistered(global::com.calranex.cti.client.ICCNDevice iccndevice, int cause, string regUserName)
		{
			string name = iccndevice.getName();
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + "DeviceUnregistered with ICCNDevice - name = " + name);
			}
			TerminalImpl terminalImpl = this.findTerminal(name);
			if (this.capabilitiesTable.containsKey(name))
			{
				this.capabilitiesTable.remove(name);
			}
			if (terminalImpl != null && this.deviceRegisteredFlag && !terminalImpl.isRestricted() && this.providerState == 16)
			{
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
						if (existingObserverProxy != null)
						{
							this.sendEvent(new CalranexProvTerminalUnRegisteredEvImpl(this, 1235, terminalImpl, cause), existingObserverProxy, false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only drops any pending user name for the device; no event is sent.
		/// </summary>
		public void DeviceUnregistered(global::com.calranex.cti.client.CCNDeviceInfo ccndeviceinfo, int cause, string regUserName)
		{
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + "DeviceUnregistered with CCNDeviceInfo - name = " + ccndeviceinfo.name);
			}
			if (this.capabilitiesTable.containsKey(ccndeviceinfo.name))
			{
				this.capabilitiesTable.remove(ccndeviceinfo.name);
			}
		}

		/// <summary>
		/// Needs IN_SERVICE. Feature 1234 starts park monitoring, 1235 turns on terminal
		/// registration events, and any other ID is reported as unsupported.
		/// </summary>
		public void registerFeature(int featureID)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: registerFeature " + featureID);
			}
			this.assertValidState();
			switch (featureID)
			{
			case 1234:
				this.startCallParkMonitor();
				break;
			case 1235:
				this.deviceRegisteredFlag = true;
				break;
			default:
				this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("This Feature is not supported, FeatureID=" + featureID));
				break;
			}
		}

		/// <summary>
		/// Needs IN_SERVICE. Unknown feature IDs are ignored without a report, unlike in
		/// registerFeature.
		/// </summary>
		public void unregisterFeature(int featureID)
		{
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: unregisterFeature " + featureID);
			}
			this.assertValidState();
			switch (featureID)
			{
			case 1234:
				this.stopCallParkMonitor();
				break;
			case 1235:
				this.deviceRegisteredFlag = false;
				break;
			}
		}

		/// <summary>
		/// Creates all five tables, replacing any that exist. For example, num = 300 gives
		/// mediaDevices an initial capacity of 100 and partitionAddrs 450; the other three use the
		/// default capacity.
		/// </summary>
		public void ProviderOpenCompleted(int err, global::com.calranex.cti.protocol.UnicodeString unicodeString, int num)
		{
			int initialCapacity = num / 3;
			int initialCapacity2 = (int)(num * 1.5);
			this.mediaDevices = new global::java.util.Hashtable(initialCapacity);
			this.extXMediaDevices = new global::java.util.Hashtable();
			this.remoteDevices = new global::java.util.Hashtable();
			this.partitionAddrs = new global::java.util.Hashtable(initialCapacity2);
			this.extExtraAddresses = new global::java.util.Hashtable();
		}

		/// <summary>
		/// Marks every current call unavailable, moves IN_SERVICE to OUT_OF_SERVICE, and clears the
		/// transfer, conference and barge state, the external addresses and the pending user names.
		/// Terminals and internal addresses are kept.
		/// </summary>
		public void ProviderOutOfService()
		{
			javax.telephony.Call[] array = null;
			try
			{
				// A ResourceUnavailableException while listing calls is traced, and the cleanup
				// goes on with no calls to mark.
				array = this.getCalls();
			}
			catch (javax.telephony.ResourceUnavailableException t)
			{
				javax.telephony.ResourceUnavailableException t2 = IKVM.Runtime.ByteCodeHelper.MapException<javax.telephony.ResourceUnavailableException>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this.jtapiDebugTrace("ProviderOutOfService: exception caught " + global::java.lang.Throwable.instancehelper_toString(t2));
			}
			if (array != null)
			{
				for (int i = 0; i < array.Length; i++)
				{
					if (array[i] is CallImpl)
					{
						CallImpl callImpl = (CallImpl)array[i];
						callImpl.sendUnavailable(34);
					}
				}
			}
			// Only IN_SERVICE is changed, so a provider that is already in SHUTDOWN stays there.
			if (this.getState() == 16)
			{
				this.setState(17);
			}
			this.transferFactory.clear();
			this.conferenceFactory.clear();
			this.bargeFactory.reset();
			this.extExtraAddresses.clear();
			this.capabilitiesTable.clear();
		}

		/// <summary>
		/// Caches the server name. The first call starts device initialization instead of changing
		/// the state, and each later call moves the provider straight to IN_SERVICE.
		/// </summary>
		public void ProviderInService()
		{
			this.currentServerName = this.ccnProvider.getCurrentServerName();
			if (this.firstOpen)
			{
				this.firstOpen = false;
				this.startDeviceInit();
			}
			else
			{
				this.setState(16);
			}
		}

		/// <summary>
		/// Moves to SHUTDOWN unless already there, so observers receive at most one event for it.
		/// </summary>
		public void ProviderClosed(int cause)
		{
			if (this.getState() != 18)
			{
				this.setState(18);
			}
		}

		public void FeatureActivationUnRegistered(int cause, int featureId)
		{
		}

		public void FeatureActivated(int devType, string partition, string pickupAreaName, string AA, string csq, string ERCid, string reportingAddr, string reportingInfo, string calledPartyName, string initialCDPNIndividual, string srcReporting, string SPListCSV)
		{
		}

		/// <summary>
		/// Creates a terminal object whose class depends on the device type: 72 gives a media
		/// terminal, 73 a route terminal, 503 with protocol 3 and 635 a remote terminal, and
		/// everything else a plain terminal. It is always added with notification.
		/// </summary>
		public void DeviceAdded(global::com.calranex.cti.client.ICCNDevice iccndevice, int cause)
		{
			string name = iccndevice.getName();
			int type = iccndevice.getType();
			switch (type)
			{
			case 72:
				this.addTerminal(name, new MediaTerminalImpl(this, name, true, true), true, cause);
				break;
			case 73:
				this.addTerminal(name, new RouteTerminalImpl(this, name, true, true), true, cause);
				break;
			default:
				if (type == 503)
				{
					if (iccndevice.getProtocol() == 3)
					{
						this.addTerminal(name, new RemoteTerminalImpl(this, name, true, true), true, cause);
					}
					else
					{
						this.addTerminal(name, new TerminalImpl(this, name, true, true, cause), true, cause);
					}
				}
				else if (type == 635)
				{
					this.addTerminal(name, new RemoteTerminalImpl(this, name, true, true), true, cause);
				}
				else
				{
					this.addTerminal(name, new TerminalImpl(this, name, true, true, cause), true, cause);
				}
				break;
			}
			// A user name that arrived before the terminal existed is applied now, the registered
			// event is sent when allowed, and the entry is removed.
			if (this.capabilitiesTable.containsKey(name))
			{
				TerminalImpl terminalImpl = this.findTerminal(name);
				terminalImpl.setEMLoginUsername((string)this.capabilitiesTable.get(name));
				if (this.deviceRegisteredFlag && !terminalImpl.isRestricted() && this.providerState == 16)
				{
					javax.telephony.ProviderObserver[] observers = this.getObservers();
					if (observers != null)
					{
						for (int i = 0; i < observers.Length; i++)
						{
							ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
							this.sendEvent(new CalranexProvTerminalRegisteredEvImpl(this, 1235, terminalImpl), existingObserverProxy, false);
						}
					}
				}
				this.capabilitiesTable.remove(name);
			}
		}

		/// <summary>
		/// Drops any pending user name. Unknown devices stop here; known ones are removed with
		/// their addresses through removeDevice.
		/// </summary>
		public void DeviceRemoved(global::com.calranex.cti.client.ICCNDevice iccndevice, int cause)
		{
			string name = iccndevice.getName();
			TerminalImpl t = this.findTerminal(name);
			if (this.capabilitiesTable.containsKey(name))
			{
				this.capabilitiesTable.remove(name);
			}
			if (t == null)
			{
				return;
			}
			this.removeDevice(name, t, cause);
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceModule.jtapiTrace(this + " DeviceRemoved: " + name);
			}
		}

		/// <summary>
		/// Observers receive the activated event before the terminal tries to open, so they hear of
		/// the activation even when the open does not happen.
		/// </summary>
		public void DeviceActivated(global::com.calranex.cti.client.ICCNDevice iccndevice)
		{
			TerminalImpl terminalImpl = this.findTerminal(iccndevice.getName());
			if (terminalImpl != null)
			{
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
						this.sendEvent(new CalranexTermActivatedEvImpl(this, terminalImpl), existingObserverProxy, false);
					}
				}
				terminalImpl.tryOpen();
			}
		}

		/// <summary>
		/// Sends the restricted event with the cause mapped by getJtapiRestrictedCause; a device
		/// without a terminal is ignored.
		/// </summary>
		public void DeviceRestricted(global::com.calranex.cti.client.ICCNDevice iccndevice, int cause)
		{
			TerminalImpl terminalImpl = this.findTerminal(iccndevice.getName());
			if (terminalImpl != null)
			{
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					int jtapiRestrictedCause = this.getJtapiRestrictedCause(cause);
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
						this.sendEvent(new CalranexTermRestrictedEvImpl(this, terminalImpl, jtapiRestrictedCause), existingObserverProxy, false);
					}
				}
			}
		}

		/// <summary>
		/// Both the address and the terminal must already be known; otherwise the callback does
		/// nothing.
		/// </summary>
		public void LineActivated(global::com.calranex.cti.client.ICCNDevice iccndevice, global::com.calranex.cti.client.ICCNLine iccnline)
		{
			IntraProviderAddress intraProviderAddress = this.findInternalAddress(iccnline.getName(), iccnline.getPartition());
			TerminalImpl terminalImpl = this.findTerminal(iccndevice.getName());
			if (intraProviderAddress == null || terminalImpl == null)
			{
				return;
			}
			// When unrestrictLine returns true, observers get an address-wide activation;
			// otherwise they get an activation for this terminal only.
			if (intraProviderAddress.unrestrictLine(terminalImpl, iccnline))
			{
				this.notifyAddressActive(intraProviderAddress);
			}
			else
			{
				this.notifyAddressActiveOnTerminal(intraProviderAddress, terminalImpl);
			}
			// The address is then opened on the terminal; a DeviceOpenFailedException is only
			// traced.
			try
			{
				terminalImpl.openAddress(intraProviderAddress);
			}
			catch (DeviceOpenFailedException t)
			{
				DeviceOpenFailedException t2 = IKVM.Runtime.ByteCodeHelper.MapException<DeviceOpenFailedException>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this.jtapiDebugTrace("LineActivated: Exception caught " + global::java.lang.Throwable.instancehelper_toString(t2));
			}
		}

		/// <summary>
		/// Mirrors LineActivated: restrictLine returning true gives an address-wide restriction,
		/// otherwise one for this terminal, both carrying the mapped cause.
		/// </summary>
		public void LineRestricted(global::com.calranex.cti.client.ICCNDevice iccndevice, global::com.calranex.cti.client.ICCNLine iccnline, int cause)
		{
			IntraProviderAddress intraProviderAddress = this.findInternalAddress(iccnline.getName(), iccnline.getPartition());
			TerminalImpl terminalImpl = this.findTerminal(iccndevice.getName());
			if (intraProviderAddress != null && terminalImpl != null)
			{
				if (intraProviderAddress.restrictLine(terminalImpl, iccnline))
				{
					this.notifyAddressRestrictedByCause(intraProviderAddress, cause);
					return;
				}
				this.notifyAddressRestrictedOnTerminalByCause(intraProviderAddress, terminalImpl, cause);
			}
		}

		/// <summary>
		/// Needs the capability to list routeable addresses, otherwise
		/// MethodNotSupportedExceptionImpl is thrown. The result keeps the internal addresses that
		/// are route addresses.
		/// </summary>
		public global::javax.telephony.callcenter.RouteAddress[] getRouteableAddresses()
		{
			if (((global::javax.telephony.callcenter.capabilities.CallCenterProviderCapabilities)this.getProviderCapabilities()).canGetRouteableAddresses())
			{
				global::javax.telephony.callcenter.RouteAddress[] array = null;
				try
				{
					javax.telephony.Address[] addresses = this.getAddresses();
					com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
					for (int i = 0; addresses != null && i < addresses.Length; i++)
					{
						if (addresses[i] is global::javax.telephony.callcenter.RouteAddress)
						{
							vectorLight.addElement(addresses[i]);
						}
					}
					// Unlike getAddresses, this returns an empty array, not null, when no address
					// qualifies.
					array = new global::javax.telephony.callcenter.RouteAddress[vectorLight.size()];
					vectorLight.copyInto(array);
				}
				catch (javax.telephony.ResourceUnavailableException t)
				{
					javax.telephony.ResourceUnavailableException t2 = IKVM.Runtime.ByteCodeHelper.MapException<javax.telephony.ResourceUnavailableException>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					this.jtapiDebugTrace("getRouteableAddresses: Exception caught " + global::java.lang.Throwable.instancehelper_toString(t2));
				}
				return array;
			}
			throw new MethodNotSupportedExceptionImpl();
		}

		/// <summary>
		/// Always throws; ACD and ACD manager addresses are not offered by this provider.
		/// </summary>
		public global::javax.telephony.callcenter.ACDAddress[] getACDAddresses()
		{
			throw new MethodNotSupportedExceptionImpl();
		}

		public global::javax.telephony.callcenter.ACDManagerAddress[] getACDManagerAddresses()
		{
			throw new MethodNotSupportedExceptionImpl();
		}

		/// <summary>
		/// Like assertValidState, but reports a provider-unavailable exception instead of an
		/// invalid-state exception.
		/// </summary>
		public void assertIsAvailable()
		{
			if (this.providerState != 16)
			{
				this.exceptionHandler.handle(this, new ProviderUnavailableExceptionImpl(161, "Provider is not IN_SERVICE."));
			}
		}

		/// <summary>
		/// Changes the guard on the observer manager and, while one exists, on the connection too;
		/// a trace is written only when the value really changes.
		/// </summary>
		public void setCallbackGuardEnabled(bool flag)
		{
			if (this.getCallbackGuardEnabled() != flag && this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace("callback guarding is now " + (flag ? "ENABLED" : "DISABLED") + ", observer callbacks will " + (flag ? "now" : "no longer") + " be guarded");
			}
			this.observerManager.setCallbackGuardEnabled(flag);
			if (this.ccnProvider != null)
			{
				this.ccnProvider.setCallbackGuardEnabled(flag);
			}
		}

		public int getAppDSCPValue()
		{
			return this.ccnProvider.getAppDSCPValue();
		}

		/// <summary>
		/// Refreshes every capability flag from the connection's report, then sends one event,
		/// shared by all observers, holding the capabilities and a changed-flag for each of them.
		/// </summary>
		public void providerCapabilityChanged(global::com.calranex.cti.client.ICCNProviderCapability iccnprovidercapability)
		{
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			this.capabilities.I(iccnprovidercapability.getControlsAnyDevice());
			this.capabilities.Z(iccnprovidercapability.getMonitorParkDNs());
			this.capabilities.setCanModifyCallingParty(iccnprovidercapability.getModifyCallingParty());
			this.capabilities.setCanRecord(iccnprovidercapability.getCanRecord());
			this.capabilities.setCanMonitor(iccnprovidercapability.getCanMonitor());
			this.capabilities.C(iccnprovidercapability.getCanSupportIPv6());
			this.capabilities.setCanAutoPickup(iccnprovidercapability.getCanAutoPickup());
			this.capabilities.setCanSupportConnectedTransferConfernece(iccnprovidercapability.canSupportConnectedTransferConference());
			this.capabilities.setCanObserveTerminalsWithRollOverMode(iccnprovidercapability.canObserveTerminalsWithRollOverMode());
			// Losing park monitoring clears the started flag, so startCallParkMonitor can open it
			// again if the capability comes back.
			if (!this.capabilities.canMonitorParkDNs())
			{
				this.parkMonitorStarted = false;
			}
			CalranexProviderCapabilityChangedEvImpl.cqs();
			CalranexProviderCapabilityChangedEvImpl ev = new CalranexProviderCapabilityChangedEvImpl(this, this.capabilities, iccnprovidercapability.hasCanControlAnyDeviceChanged(), iccnprovidercapability.hasCanMonitorParkDNChanged(), iccnprovidercapability.hasCanModifyCGPNChanged(), iccnprovidercapability.hasCanRecordChanged(), iccnprovidercapability.hasCanMonitorChanged(), iccnprovidercapability.hasIPv6CapabilityChanged(), iccnprovidercapability.hasConnectedTransferConferenceCapabilityChanged(), iccnprovidercapability.hasObserveTerminalsWithRollOverModeChanged(), iccnprovidercapability.hasCanAutoPickupChanged());
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(ev, existingObserverProxy, false);
				}
			}
		}

		/// <summary>
		/// Keeps the internal addresses that are intercom addresses; like getRouteableAddresses,
		/// the result is an empty array when none qualify.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexIntercomAddress[] getIntercomAddresses()
		{
			com.calranex.jtapi.extensions.CalranexIntercomAddress[] array = null;
			try
			{
				javax.telephony.Address[] addresses = this.getAddresses();
				com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
				for (int i = 0; addresses != null && i < addresses.Length; i++)
				{
					if (addresses[i] is global::com.calranex.jtapi.extensions.CalranexIntercomAddress)
					{
						vectorLight.addElement(addresses[i]);
					}
				}
				array = new global::com.calranex.jtapi.extensions.CalranexIntercomAddress[vectorLight.size()];
				vectorLight.copyInto(array);
			}
			catch (javax.telephony.ResourceUnavailableException t)
			{
				javax.telephony.ResourceUnavailableException t2 = IKVM.Runtime.ByteCodeHelper.MapException<javax.telephony.ResourceUnavailableException>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this.jtapiImplDebugTrace("ProviderImpl.getIntercomAddresses: Caught Exception " + global::java.lang.Throwable.instancehelper_toString(t2));
			}
			return array;
		}

		/// <summary>
		/// Builds a terminal array parallel to the device array, so devices without a terminal
		/// leave null entries, and sends it in one event per observer.
		/// </summary>
		public void ProviderDeviceConfigurationChanged(global::com.calranex.cti.client.ICCNDevice[] iccndeviceArr)
		{
			TerminalImpl[] array = new TerminalImpl[iccndeviceArr.Length];
			for (int i = 0; i < iccndeviceArr.Length; i++)
			{
				array[i] = this.findTerminal(iccndeviceArr[i].getName());
			}
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexProvTerminalCapabilityChangedEvImpl(this, array), existingObserverProxy, false);
				}
			}
		}

		/// <summary>
		/// Passes every alert field unchanged into one new event per observer.
		/// </summary>
		public void ProviderCallPickupAlert(string pickupGroupNumber, string pickupGroupPartition, global::com.calranex.cti.client.CCNGlobalCallID ccnglobalcallid, string calledPartyDN, string calledPartyPartition, string terminationCause, global::com.calranex.cti.protocol.UnicodeString calledPartyName, bool isActiveRD1, bool isHighPriority1, int action2, global::com.calranex.cti.client.CCNPartyDnInfo partyDNInfo1, string callingPartyDN, string callingPartyPartition, string callingModifier, global::com.calranex.cti.protocol.UnicodeString callingPartyName, bool isActiveRD2, bool isHighPriority2, int action3, global::com.calranex.cti.client.CCNPartyDnInfo partyDNInfo2, int pickupTime)
		{
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexProvPickupCallAlertEvImpl(this, pickupGroupNumber, pickupGroupPartition, ccnglobalcallid, calledPartyDN, calledPartyPartition, terminationCause, calledPartyName, isActiveRD1, isHighPriority1, action2, partyDNInfo1, callingPartyDN, callingPartyPartition, callingModifier, callingPartyName, isActiveRD2, isHighPriority2, action3, partyDNInfo2, pickupTime), existingObserverProxy, false);
				}
			}
		}

		public void ProviderPickupNotificationRegistrationClosedEvent(int cause, string pickupGroupNumber, string pickupGroupPartition)
		{
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexProvPickupNotificationRegistrationClosedEvImpl(this, cause, pickupGroupNumber, pickupGroupPartition), existingObserverProxy, false);
				}
			}
		}

		/// <summary>
		/// Wraps each pickup group registered on the connection, keeping its order.
		/// </summary>
		public global::com.calranex.jtapi.extensions.CalranexPickupGroup[] getRegisteredPickupGroups()
		{
			global::com.calranex.cti.client.CCNPickupGroup[] registeredPickupGroups = this.ccnProvider.getRegisteredPickupGroups();
			global::com.calranex.jtapi.extensions.CalranexPickupGroup[] array = new global::com.calranex.jtapi.extensions.CalranexPickupGroup[registeredPickupGroups.Length];
			for (int i = 0; i < registeredPickupGroups.Length; i++)
			{
				array[i] = new CalranexPickupGroupImpl(registeredPickupGroups[i].pickupGroupNumber, registeredPickupGroups[i].pickupGroupPartition);
			}
			return array;
		}

		/// <summary>
		/// A null partition or a single space is turned into the empty string before registering;
		/// the unregister overload below does the same.
		/// </summary>
		public void registerPickupAlert(string pickupGroupNumber, string pickupGroupPartition)
		{
			if (pickupGroupPartition == null || pickupGroupPartition == " ")
			{
				pickupGroupPartition = "";
			}
			this.registerPickupAlert(new CalranexPickupGroupImpl(pickupGroupNumber, pickupGroupPartition));
		}

		public void unregisterPickupAlert(string pickupGroupNumber, string pickupGroupPartition)
		{
			if (pickupGroupPartition == null || pickupGroupPartition == " ")
			{
				pickupGroupPartition = "";
			}
			this.unregisterPickupAlert(new CalranexPickupGroupImpl(pickupGroupNumber, pickupGroupPartition));
		}

		/// <summary>
		/// True only when FIPS is enabled for JTAPI and the connection's security option is on.
		/// </summary>
		public bool isFIPSCompliantJTAPI()
		{
			try
			{
				return JTAPIFIPSManager.isFIPSEnabled() && this.ccnProvider.getSecurityOptions();
			}
			catch (global::System.Exception ex)
			{
				// A NoClassDefFoundError, as when the FIPS support classes cannot be loaded,
				// counts as not compliant and gives false; any other exception is rethrown.
				if (IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NoClassDefFoundError>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
			return false;
		}

		/// <summary>
		/// Asks the connection whether the server side reports FIPS compliance.
		/// </summary>
		public bool isFIPSCompliantCUCM()
		{
			return this.ccnProvider.isFIPSCompliant();
		}

		/// <summary>
		/// Sends the device's addressing mode and its IPv4 and IPv6 addresses to each observer when
		/// the device has a terminal; otherwise it only traces.
		/// </summary>
		public void ProviderDeviceIPAddressChanged(global::com.calranex.cti.client.ICCNDevice iccndevice)
		{
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + "DeviceIPChanged - devName = " + iccndevice.getName());
			}
			string name = iccndevice.getName();
			TerminalImpl terminalImpl = this.findTerminal(name);
			if (terminalImpl != null)
			{
				javax.telephony.ProviderObserver[] observers = this.getObservers();
				if (observers != null)
				{
					for (int i = 0; i < observers.Length; i++)
					{
						ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
						CalranexProvTerminalIPAddressChangedEvImpl.cqo();
						this.sendEvent(new CalranexProvTerminalIPAddressChangedEvImpl(this, terminalImpl, iccndevice.getIPAddressingMode(), iccndevice.getIPV4Address(), iccndevice.getIPV6Address()), existingObserverProxy, false);
					}
				}
			}
			else if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this.ToString() + "Terminal for the device" + iccndevice.getName() + " is NULL!!");
			}
		}

		/// <summary>
		/// Handles remote destination changes for remote terminals only; for any other terminal, or
		/// none, an error is traced and no event is sent.
		/// </summary>
		public void ProviderDeviceConfigurationChanged_V2(global::com.calranex.cti.client.ICCNDevice iccndevice, global::com.calranex.cti.client.CCNRemoteDestinationInfo[] ccnremotedestinationinfoArr)
		{
			string name = iccndevice.getName();
			TerminalImpl terminalImpl = this.findTerminal(name);
			bool lastToSetActiveRD = iccndevice.isMyAppLastToSetActiveRD();
			RemoteTerminalImpl remoteTerminalImpl = terminalImpl as RemoteTerminalImpl;
			if (remoteTerminalImpl == null)
			{
				this.traceModule.errorTrace("ProviderImpl.ProviderDeviceConfigurationChanged_V2: Terminal for Device " + iccndevice.getName() + " is not a CalranexRemoteTerminal??!!");
				return;
			}
			CalranexRemoteDestinationInfoImpl[] array = null;
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + " ProviderImpl.ProviderDeviceConfigurationChanged_V2: ICCNDevice (name=" + name + ", remoteDestinations=" + ccnremotedestinationinfoArr + ", isMyAppLastToSetActiveRD=" + (lastToSetActiveRD ? "true" : "false") + ")");
			}
			// The destination array stays null when the device reports none, and a null entry in
			// the input stays null at the same index.
			if (ccnremotedestinationinfoArr != null && ccnremotedestinationinfoArr.Length > 0)
			{
				array = new CalranexRemoteDestinationInfoImpl[ccnremotedestinationinfoArr.Length];
				for (int i = 0; i < ccnremotedestinationinfoArr.Length; i++)
				{
					if (ccnremotedestinationinfoArr[i] != null)
					{
						array[i] = new CalranexRemoteDestinationInfoImpl(ccnremotedestinationinfoArr[i].getRemoteDestinationName(), ccnremotedestinationinfoArr[i].getRemoteDestinationNumber(), ccnremotedestinationinfoArr[i].getIsActiveRD());
					}
					else
					{
						if (this.traceModule.jtapiImplTraceEnabled())
						{
							this.traceModule.jtapiImplTrace(this + " ProviderImpl.ProviderDeviceConfigurationChanged_V2: ERROR: remoteDestinations[" + i + "] is NULL???");
						}
						array[i] = null;
					}
				}
			}
			else if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + " ProviderImpl.ProviderDeviceConfigurationChanged_V2: remoteDestinations is NULL");
			}
			javax.telephony.ProviderObserver[] observers = this.getObservers();
			if (observers != null)
			{
				for (int i = 0; i < observers.Length; i++)
				{
					ObserverProxy existingObserverProxy = this.getExistingObserverProxy(observers[i]);
					this.sendEvent(new CalranexProvTerminalRemoteDestinationChangedEvImpl(this, remoteTerminalImpl, array, lastToSetActiveRD), existingObserverProxy, false);
				}
			}
			else if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this + " ProviderImpl.ProviderDeviceConfigurationChanged_V2: No ProviderObserver available, no CalranexProvTerminalRemoteDestinationChangedEv sent.");
			}
		}

		/// <summary>
		/// Hands the opened device to its terminal; a device without a terminal is only traced.
		/// </summary>
		public void DeviceOpenedTerminal(global::com.calranex.cti.client.ICCNDevice iccndevice, int ccncause)
		{
			string name = iccndevice.getName();
			TerminalImpl terminalImpl = this.findTerminal(name);
			if (terminalImpl == null)
			{
				if (this.traceModule.jtapiImplTraceEnabled())
				{
					this.traceModule.jtapiImplTrace(this.ToString() + " ProviderImpl.DeviceOpenedTerminal: ERROR: Cannot open device (" + name + "), terminal is null??");
				}
				return;
			}
			if (this.traceModule.jtapiImplTraceEnabled())
			{
				this.traceModule.jtapiImplTrace(this.ToString() + " ProviderImpl.DeviceOpenedTerminal: Open device terminal (" + name + "), ccnCause=" + ccncause + ".");
			}
			terminalImpl.deviceOpened(iccndevice);
		}

		/// <summary>
		/// Copies the remote terminals under their table's lock and returns null when there are
		/// none.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexRemoteTerminal[] getRemoteTerminals()
		{
			com.calranex.jtapi.extensions.CalranexRemoteTerminal[] array = null;
			com.calranex.cti.util.ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getRemoteTerminals() ");
			}
			global::java.util.Hashtable obj;
			global::System.Threading.Monitor.Enter(obj = this.remoteDevices);
			try
			{
				global::java.util.Enumeration enumeration = this.remoteDevices.elements();
				while (enumeration.hasMoreElements())
				{
					vectorLight.addElement(enumeration.nextElement());
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (!vectorLight.isEmpty())
			{
				array = new com.calranex.jtapi.extensions.CalranexRemoteTerminal[vectorLight.size()];
				vectorLight.copyInto(array);
			}
			return array;
		}

		/// <summary>
		/// Upper-case lookup in the remote terminal table only; a miss is reported as an invalid
		/// argument.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexRemoteTerminal getRemoteTerminal(string terminalName)
		{
			com.calranex.jtapi.extensions.CalranexRemoteTerminal calranexRemoteTerminal = null;
			if (this.traceModule.jtapiTraceEnabled())
			{
				this.traceRequest(this + " Request: getRemoteTerminal(" + terminalName + ")");
			}
			if (terminalName != null)
			{
				calranexRemoteTerminal = (com.calranex.jtapi.extensions.CalranexRemoteTerminal)this.remoteDevices.get(terminalName.ToUpper());
			}
			if (calranexRemoteTerminal == null)
			{
				this.exceptionHandler.handle(this, new InvalidArgumentExceptionImpl("CalranexRemoteTerminal " + terminalName + " is not in provider's domain."));
			}
			return calranexRemoteTerminal;
		}

		/// <summary>
		/// The two-string overloads pass both parts on to the trace module unchanged.
		/// </summary>
		public void jtapiDebugTrace(string str1, string str2)
		{
			this.traceModule.jtapiTrace(str1, str2);
		}

		public global::com.calranex.services.tracing.ConditionalTrace getJtapiDebugTrace()
		{
			return this.traceModule.jtapiTracer;
		}

		public void jtapiImplDebugTrace(string str1, string str2)
		{
			this.traceModule.jtapiTrace(str1, str2);
		}

		public void miscDebugTrace(string str1, string str2)
		{
			this.traceModule.miscTrace(str1, str2);
		}

		public void ctiDebugTrace(string str1, string str2)
		{
			this.traceModule.ctiTrace(str1, str2);
		}

		public global::com.calranex.services.tracing.ConditionalTrace getCtiDebugTrace()
		{
			return this.traceModule.ctiTracer;
		}

		public bool warningTraceEnabled()
		{
			return this.traceModule.warningTraceEnabled();
		}

		public void warningTrace(string str)
		{
			this.traceModule.warningTrace(str);
		}

		public void warningTrace(string str1, string str2)
		{
			this.traceModule.warningTrace(str1, str2);
		}

		public global::com.calranex.services.tracing.ConditionalTrace getWarningTrace()
		{
			return this.traceModule.warningTracer;
		}

		public void errorTrace(string str1, string str2)
		{
			this.traceModule.errorTrace(str1, str2);
		}

		public global::com.calranex.services.tracing.Trace getErrorTrace()
		{
			return this.traceModule.errorTracer;
		}
	}
}
