/*
 * Event reporting that an address became restricted on one particular terminal. It carries that
 * address and terminal pair, while the provider and cause go to ProvEvImpl.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public sealed class CalranexAddrRestrictedOnTerminalEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrRestrictedOnTerminalEv, com.calranex.jtapi.extensions.CalranexRestrictedEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		internal javax.telephony.Address address;

		internal javax.telephony.Terminal terminal;

		/// <summary>
		/// Neither reference is checked here, so a null address or terminal is stored and later
		/// handed back by the getters as null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexAddrRestrictedOnTerminalEvImpl(ProviderImpl provider, javax.telephony.Address restrictedAddress, javax.telephony.Terminal onTerminal, int cause)
			: base("CalranexAddrRestrictedOnTerminalEv", provider, cause)
		{
			address = restrictedAddress;
			terminal = onTerminal;
		}

		/// <summary>
		/// The identifier differs from the address-only restricted event's, so listeners can tell
		/// the two kinds apart.
		/// </summary>
		public sealed override int getID()
		{
			return 1073741845;
		}

		public javax.telephony.Address getAddress()
		{
			return address;
		}

		public javax.telephony.Terminal getTerminal()
		{
			return terminal;
		}
	}
}
