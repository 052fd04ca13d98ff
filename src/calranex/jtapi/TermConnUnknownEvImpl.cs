/*
 * Represents an unknown-state terminal-connection event. The constructor passes the name
 * "TermConnUnknownEv" and the caller's connection, cause, meta code and flags to TermConnEvImpl.
 */
namespace com.calranex.jtapi
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	[Implements(new string[] { "javax.telephony.events.TermConnUnknownEv" })]
	[SourceFile("CTQF")]
	public sealed class TermConnUnknownEvImpl : TermConnEvImpl, global::javax.telephony.events.TermConnUnknownEv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void InitializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TermConnUnknownEvImpl(global::javax.telephony.TerminalConnection terminalConnection, int cause, int metaCode, int flags) : base("TermConnUnknownEv", terminalConnection, cause, metaCode, flags)
		{
		}

		// The constant 120 follows 119 from Ringing. TermObservationEndedEvImpl uses 121, so this
		// value must stay unique among the event classes.
		public sealed override int getID()
		{
			return 120;
		}

		[HideFromJava]
		static TermConnUnknownEvImpl()
		{
			TermConnEvImpl.cxq();
		}
	}
}
