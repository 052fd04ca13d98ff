/*
 * Announces a newly created terminal through a provider event and keeps a reference to that
 * terminal for getTerminal. The base ProvEvImpl receives the provider, a cause fixed at 100 and
 * the caller's extended cause.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermCreatedEv = com.calranex.jtapi.extensions.CalranexTermCreatedEv;
	using Terminal = javax.telephony.Terminal;
	using StringBuffer = java.lang.StringBuffer;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermCreatedEv" })]
	public sealed class CalranexTermCreatedEvImpl : ProvEvImpl, CalranexTermCreatedEv
	{
		internal Terminal terminal;

		// createdTerminal must not be null, since its name builds the description, e.g.
		// "CalranexTermCreatedEv T1" for terminal T1.
		internal CalranexTermCreatedEvImpl(ProviderImpl provider, Terminal createdTerminal, int extendedCause) : base(new StringBuffer().append("CalranexTermCreatedEv ").append(createdTerminal.getName()).toString(), provider, 100, extendedCause)
		{
			// The same terminal object is returned later by getTerminal, not a copy.
			terminal = createdTerminal;
		}

		public sealed override int getID()
		{
			return 1073745921;
		}

		public Terminal getTerminal()
		{
			return terminal;
		}
	}
}
