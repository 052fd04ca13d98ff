/*
 * Carries a provider-level notice that a terminal's IP addresses changed. It holds the terminal,
 * its IPv4 and IPv6 addresses and an addressing-mode number, all set once in the constructor and
 * read back through plain getters. The event name given to ProvEvImpl is built per terminal, while
 * getID returns one fixed number for every instance.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using java.lang;
using java.net;
using javax.telephony;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvTerminalIPAddressChangedEv"
	})]
	public class CalranexProvTerminalIPAddressChangedEvImpl : ProvEvImpl, CalranexProvTerminalIPAddressChangedEv, CalranexProvEv, CalranexEv, Ev, ProvEv
	{
		internal Terminal terminal;

		internal InetAddress ipv4Address;

		internal InetAddress ipv6Address;

		internal int ipAddressingMode;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqo()
		{
		}

		// The event name ends with the terminal's name, so terminal must not be null or the base
		// call throws. For a terminal named "T1" the name is
		// "CalranexProvTerminalIPAddressChangedEvT1".
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexProvTerminalIPAddressChangedEvImpl(ProviderImpl provider, Terminal terminal, int i, InetAddress inetaddress, InetAddress inetaddress_1) : base(new StringBuffer().append("CalranexProvTerminalIPAddressChangedEv").append(terminal.getName()).toString(), provider)
		{
			this.terminal = terminal;
			// Parameter order matters here: the int comes before the two addresses, the first
			// address fills the IPv4 field and the second fills the IPv6 field.
			this.ipAddressingMode = i;
			this.ipv4Address = inetaddress;
			this.ipv6Address = inetaddress_1;
		}

		public Terminal getTerminal()
		{
			return this.terminal;
		}

		public InetAddress getIPV4Address()
		{
			return this.ipv4Address;
		}

		public InetAddress getIPV6Address()
		{
			return this.ipv6Address;
		}

		public int getIPAddressingMode()
		{
			return this.ipAddressingMode;
		}

		// Sealed, so subclasses of this unsealed class still report the same fixed ID.
		public sealed override int getID()
		{
			return 1073741857;
		}

		[HideFromJava]
		static CalranexProvTerminalIPAddressChangedEvImpl()
		{
			// Runs once, before the type is first used, so ProvEvImpl.cvt is called ahead of any
			// instance being built.
			ProvEvImpl.cvt();
		}
	}
}
