/*
 * Carries a provider event saying a terminal unregistered, adding an int reason to the terminal
 * and feature ID that the registered event also carries. Both values are stored as given and
 * returned unchanged, and no range is checked on reason.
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
		"com.calranex.jtapi.extensions.CalranexProvTerminalUnRegisteredEv"
	})]
	public class CalranexProvTerminalUnRegisteredEvImpl : CalranexProvFeatureEvImpl, CalranexProvTerminalUnRegisteredEv, CalranexProvFeatureEv, CalranexProvEv, CalranexEv, Ev, ProvEv
	{
		internal Terminal terminal;

		// Whatever code the creator passes is kept, including zero or negative values.
		internal int reason;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqr()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexProvTerminalUnRegisteredEvImpl(ProviderImpl provider, int featureID, Terminal terminal, int reason) : base("CalranexProvTerminalUnRegisteredEv", provider, featureID)
		{
			this.terminal = terminal;
			this.reason = reason;
		}

		public Terminal getTerminal()
		{
			return this.terminal;
		}

		public int getReason()
		{
			return this.reason;
		}

		public sealed override int getID()
		{
			// Differs from the registered event's ID, so listeners can tell the two apart by getID
			// alone.
			return 1073741849;
		}

		[HideFromJava]
		static CalranexProvTerminalUnRegisteredEvImpl()
		{
			CalranexProvFeatureEvImpl.cqk();
		}
	}
}
