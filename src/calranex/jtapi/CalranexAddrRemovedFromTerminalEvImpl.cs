/*
 * Event reporting that an address was removed from a terminal. The constructor fixes the address,
 * terminal and cause, and the getters return them unchanged. The event name is built from the
 * address name, so for an address named "1000" it reads "CalranexAddrRemovedFromTerminalEv 1000".
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public sealed class CalranexAddrRemovedFromTerminalEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrRemovedFromTerminalEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		internal javax.telephony.Address address;

		internal javax.telephony.Terminal terminal;

		/// <summary>
		/// removedAddress must be non-null because getName() is called on it before the body runs.
		/// The extra value 100 is passed through to ProvEvImpl as is. fromTerminal is stored
		/// without any check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexAddrRemovedFromTerminalEvImpl(ProviderImpl provider, javax.telephony.Address removedAddress, javax.telephony.Terminal fromTerminal, int cause)
			: base(new java.lang.StringBuffer().append("CalranexAddrRemovedFromTerminalEv ").append(removedAddress.getName()).toString(), provider, 100, cause)
		{
			address = removedAddress;
			terminal = fromTerminal;
		}

		public sealed override int getID()
		{
			return 1073750023;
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
