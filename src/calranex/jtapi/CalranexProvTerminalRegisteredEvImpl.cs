/*
 * Carries a provider event saying a terminal registered, built on CalranexProvFeatureEvImpl so it
 * also holds the feature ID passed in. Unlike the IP-address event, its name is one fixed string
 * for every terminal. The terminal is only stored and never read here, so a null terminal does not
 * fail at construction.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvTerminalRegisteredEv"
	})]
	public class CalranexProvTerminalRegisteredEvImpl : CalranexProvFeatureEvImpl, CalranexProvTerminalRegisteredEv, CalranexProvFeatureEv, CalranexProvEv, CalranexEv, Ev, ProvEv
	{
		internal Terminal terminal;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexProvTerminalRegisteredEvImpl(ProviderImpl provider, int featureID, Terminal terminal) : base("CalranexProvTerminalRegisteredEv", provider, featureID)
		{
			this.terminal = terminal;
		}

		public Terminal getTerminal()
		{
			return this.terminal;
		}

		public sealed override int getID()
		{
			return 1073741848;
		}

		[HideFromJava]
		static CalranexProvTerminalRegisteredEvImpl()
		{
			CalranexProvFeatureEvImpl.cqk();
		}
	}
}
