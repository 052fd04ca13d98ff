/*
 * Holds a remote terminal, an array of remote destination records and a flag, all set once by the
 * constructor and handed back unchanged by the getters. getRemoteDestinations returns the same
 * array object it received. A caller that edits that array or its entries therefore changes what
 * every later reader of this event sees. getID gives one fixed number for every instance.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	/// <summary>
	/// Event telling listeners that the remote destinations of a remote terminal changed.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvTerminalRemoteDestinationChangedEv"
	})]
	public sealed class CalranexProvTerminalRemoteDestinationChangedEvImpl : ProvEvImpl, CalranexProvTerminalRemoteDestinationChangedEv, CalranexProvEv, CalranexEv, Ev, ProvEv
	{
		internal CalranexRemoteTerminal terminal;

		internal CalranexRemoteDestinationInfo[] remoteDestinations;

		// Passed straight through from the constructor and read back by isMyAppLastToSetActiveRD;
		// nothing here derives or checks it.
		internal bool myAppLastToSetActiveRD;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqq()
		{
		}

		// The array is kept by reference, not copied, and a null array is stored as given.
		internal CalranexProvTerminalRemoteDestinationChangedEvImpl(ProviderImpl providerImpl, CalranexRemoteTerminal terminal, CalranexRemoteDestinationInfo[] remoteDestinations, bool myAppLastToSetActiveRD) : base("CalranexProvTerminalRemoteDestinationChangedEv", providerImpl)
		{
			this.terminal = terminal;
			this.remoteDestinations = remoteDestinations;
			this.myAppLastToSetActiveRD = myAppLastToSetActiveRD;
		}

		public CalranexRemoteTerminal getTerminal()
		{
			return this.terminal;
		}

		public CalranexRemoteDestinationInfo[] getRemoteDestinations()
		{
			return this.remoteDestinations;
		}

		public bool isMyAppLastToSetActiveRD()
		{
			return this.myAppLastToSetActiveRD;
		}

		public sealed override int getID()
		{
			return 1073741856;
		}

		[HideFromJava]
		static CalranexProvTerminalRemoteDestinationChangedEvImpl()
		{
			ProvEvImpl.cvt();
		}
	}
}
