/*
 * Signals a privacy change on a terminal connection; it carries no data of its own, only the cause
 * fields held by TermConnEvImpl and a fixed ID.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnPrivacyChangedEv = com.calranex.jtapi.extensions.CalranexTermConnPrivacyChangedEv;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnPrivacyChangedEv" })]
	public sealed class CalranexTermConnPrivacyChangedEvImpl : TermConnEvImpl, CalranexTermConnPrivacyChangedEv
	{
		internal CalranexTermConnPrivacyChangedEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause) : base("CalranexTermConnPrivacyChangedEvImpl", terminalConnection, cause, metaCode, extendedCause)
		{
		}

		// This constant is the only member the class adds beyond its base.
		public sealed override int getID()
		{
			return 1073762305;
		}
	}
}
