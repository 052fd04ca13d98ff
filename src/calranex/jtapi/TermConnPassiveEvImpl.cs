/*
 * Represents a passive terminal-connection event. The constructor passes the fixed name
 * "TermConnPassiveEv" and the caller's connection, cause, meta code and flags to TermConnEvImpl.
 */
namespace com.calranex.jtapi
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	[Implements(new string[] { "javax.telephony.events.TermConnPassiveEv" })]
	[SourceFile("CTQF")]
	public sealed class TermConnPassiveEvImpl : TermConnEvImpl, global::javax.telephony.events.TermConnPassiveEv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void InitializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TermConnPassiveEvImpl(global::javax.telephony.TerminalConnection terminalConnection, int cause, int metaCode, int flags) : base("TermConnPassiveEv", terminalConnection, cause, metaCode, flags)
		{
		}

		// Each sibling event class returns its own ID: Ringing returns 119 and Unknown returns
		// 120. Keep each value distinct so that listeners can tell the events apart.
		public sealed override int getID()
		{
			return 118;
		}

		[HideFromJava]
		static TermConnPassiveEvImpl()
		{
			TermConnEvImpl.cxq();
		}
	}
}
