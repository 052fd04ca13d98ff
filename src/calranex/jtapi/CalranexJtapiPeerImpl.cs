using System.Runtime.CompilerServices;
using com.calranex.cti.client;
using IKVM.Attributes;
using javax.telephony;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The JTAPI peer; DefaultJtapiPeer is this class under the name JtapiPeerFactory looks for.
	/// On first use it loads jtapi.ini, makes the JTAPI and CTI trace modules from it and starts
	/// the listener that rereads the trace settings when jtprefs saves them. Peers share that set
	/// unless UniqueJTAPIPropertiesPerPeer gives each peer its own.
	/// </summary>
	[Implements(new string[] { "javax.telephony.JtapiPeer" })]
	[SourceFile("CTQF")]
	public class CalranexJtapiPeerImpl : java.lang.Object, JtapiPeer
	{
		private static JTAPIProperties sharedProperties;
		private static TraceModuleImpl sharedTraceModule;
		private static CTITraceModule sharedCtiTraceModule;
		private JTAPIProperties properties;
		private TraceModuleImpl traceModule;
		private CTITraceModule ctiTraceModule;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexJtapiPeerImpl()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initialize()
		{
			lock (typeof(CalranexJtapiPeerImpl))
			{
				if (this.properties != null)
				{
					return;
				}
				if (sharedProperties != null)
				{
					this.properties = sharedProperties;
					this.traceModule = sharedTraceModule;
					this.ctiTraceModule = sharedCtiTraceModule;
					return;
				}
				JTAPIProperties config = new JTAPIProperties();
				config.load();
				this.traceModule = new TraceModuleImpl("JTAPI", config);
				this.traceModule.configure(config);
				this.ctiTraceModule = new CTITraceModule("CTI", this.traceModule.getTraceWriterManager(), this.traceModule.getAlarmManager(), config);
				new TraceSettingsReloadThread(config, this.traceModule, this.ctiTraceModule).start();
				this.properties = config;
				if (!config.getUniqueJTAPIPropertiesPerPeer())
				{
					sharedProperties = config;
					sharedTraceModule = this.traceModule;
					sharedCtiTraceModule = this.ctiTraceModule;
				}
			}
		}

		public string getName()
		{
			return java.lang.Object.instancehelper_getClass(this).getName();
		}

		/// <summary>The CTI managers that jtapi.ini names.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] getServices()
		{
			this.initialize();
			return this.properties.getServices();
		}

		/// <summary>
		/// Opens a provider on "servers;login=USER;passwd=PASSWORD[;...]"; a null string takes the
		/// first CTI manager of jtapi.ini. The provider comes back OUT_OF_SERVICE and reports
		/// ProvInServiceEv once its devices are known. A refused open is a
		/// ProviderUnavailableException (CAUSE_UNKNOWN) with the CTI error's description.
		/// </summary>
		[Throws(new string[] { "javax.telephony.ProviderUnavailableException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Provider getProvider(string providerString)
		{
			this.initialize();
			if (providerString == null)
			{
				string[] services = this.properties.getServices();
				if (services.Length == 0)
				{
					throw new ProviderUnavailableExceptionImpl(162, "No CtiManagers in jtapi.ini");
				}
				providerString = services[0];
			}
			try
			{
				return new ProviderImpl(providerString, this.properties, this.traceModule, this.ctiTraceModule);
			}
			catch (CCNException e)
			{
				this.traceModule.errorTrace(new java.lang.StringBuffer().append("getProvider failed: ").append(e).toString());
				throw new ProviderUnavailableExceptionImpl(160, JTAPIDecoder.getErrorDescription(e.getHResult()));
			}
		}
	}
}
