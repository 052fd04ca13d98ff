/*
 * Provider event saying a terminal was activated. It stores only the terminal under a fixed event
 * name, and getID returns one fixed number for every instance.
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
		"com.calranex.jtapi.extensions.CalranexTermActivatedEv"
	})]
	public sealed class CalranexTermActivatedEvImpl : ProvEvImpl, CalranexTermActivatedEv, CalranexProvEv, CalranexEv, Ev, ProvEv
	{
		internal Terminal terminal;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cra()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexTermActivatedEvImpl(ProviderImpl provider, Terminal terminal) : base("CalranexTermActivatedEv", provider)
		{
			// Kept as given; a null terminal is not rejected here.
			this.terminal = terminal;
		}

		public sealed override int getID()
		{
			return 1073741843;
		}

		public Terminal getTerminal()
		{
			return this.terminal;
		}

		[HideFromJava]
		static CalranexTermActivatedEvImpl()
		{
			ProvEvImpl.cvt();
		}
	}
}
