/*
 * Reports a changed DND option on a terminal, storing the option int that getDNDOption reads back.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDNDOptionChangedEv = com.calranex.jtapi.extensions.CalranexTermDNDOptionChangedEv;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDNDOptionChangedEv" })]
	public sealed class CalranexTermDNDOptionChangedEvImpl : TermEvImpl, CalranexTermDNDOptionChangedEv
	{
		// Readonly, so the option is set once in the constructor and never changes.
		private readonly int option;

		// Chains to the three-argument constructor with cause 100, so callers without a cause get
		// that default.
		internal CalranexTermDNDOptionChangedEvImpl(TerminalImpl terminal, int dndOption) : this(terminal, 100, dndOption)
		{
		}

		internal CalranexTermDNDOptionChangedEvImpl(TerminalImpl terminal, int cause, int dndOption) : base("CalranexTermDNDOptionChangedEv", terminal, cause)
		{
			option = dndOption;
		}

		public int getDNDOption()
		{
			return option;
		}

		public sealed override int getID()
		{
			return 1073745942;
		}
	}
}
