/*
 * Signals a select change on a terminal connection, holding only the base cause fields and
 * returning its own constant from getID.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermConnSelectChangedEv = com.calranex.jtapi.extensions.CalranexTermConnSelectChangedEv;
	using TerminalConnection = javax.telephony.TerminalConnection;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermConnSelectChangedEv" })]
	public sealed class CalranexTermConnSelectChangedEvImpl : TermConnEvImpl, CalranexTermConnSelectChangedEv
	{
		internal CalranexTermConnSelectChangedEvImpl(TerminalConnection terminalConnection, int cause, int metaCode, int extendedCause) : base("CalranexTermConnSelectChangedEv", terminalConnection, cause, metaCode, extendedCause)
		{
		}

		// Sealed override, so no subclass can report a different ID for this event.
		public sealed override int getID()
		{
			return 1073762307;
		}
	}
}
