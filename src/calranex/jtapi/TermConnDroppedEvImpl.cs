/*
 * Concrete event for a terminal connection being dropped. The constructor passes the fixed name
 * TermConnDroppedEv, the connection, cause, meta code and event source to TermConnEvImpl, and
 * getID reports 117.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.telephony.events.TermConnDroppedEv" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class TermConnDroppedEvImpl : global::com.calranex.jtapi.TermConnEvImpl, global::javax.telephony.events.TermConnDroppedEv, global::javax.telephony.events.TermConnEv, global::javax.telephony.events.CallEv, global::javax.telephony.events.Ev
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void cxp()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TermConnDroppedEvImpl(global::javax.telephony.TerminalConnection terminalConnection, int cause, int metaCode, int eventSource) : base("TermConnDroppedEv", terminalConnection, cause, metaCode, eventSource)
		{
		}

		public override int getID()
		{
			// Fixed event ID for this class; the active and created events in this package use 115
			// and 116.
			return 117;
		}

		[global::IKVM.Attributes.HideFromJava]
		static TermConnDroppedEvImpl()
		{
			// Calls the base class's empty cxq, so TermConnEvImpl's static initialization runs
			// before this type's.
			global::com.calranex.jtapi.TermConnEvImpl.cxq();
		}
	}
}
