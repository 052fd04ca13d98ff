/*
 * Represents a ringing terminal-connection event. The constructor passes the fixed name
 * "TermConnRingingEv" with the connection, cause, meta code and flags to TermConnEvImpl.
 */
namespace com.calranex.jtapi
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	[Implements(new string[] { "javax.telephony.events.TermConnRingingEv" })]
	[SourceFile("CTQF")]
	public sealed class TermConnRingingEvImpl : TermConnEvImpl, global::javax.telephony.events.TermConnRingingEv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void InitializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TermConnRingingEvImpl(global::javax.telephony.TerminalConnection terminalConnection, int cause, int metaCode, int flags) : base("TermConnRingingEv", terminalConnection, cause, metaCode, flags)
		{
		}

		// The constant 119 sits between the IDs of the Passive (118) and Unknown (120) siblings.
		// Changing it could make it collide with another event's ID.
		public sealed override int getID()
		{
			return 119;
		}

		[HideFromJava]
		static TermConnRingingEvImpl()
		{
			TermConnEvImpl.cxq();
		}
	}
}
