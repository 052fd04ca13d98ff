/*
 * Concrete event for a terminal connection being created. The constructor passes the fixed name
 * TermConnCreatedEv, the connection, cause, meta code and event source to TermConnEvImpl, and
 * getID reports 116.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.telephony.events.TermConnCreatedEv" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class TermConnCreatedEvImpl : global::com.calranex.jtapi.TermConnEvImpl, global::javax.telephony.events.TermConnCreatedEv, global::javax.telephony.events.TermConnEv, global::javax.telephony.events.CallEv, global::javax.telephony.events.Ev
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void cxo()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TermConnCreatedEvImpl(global::javax.telephony.TerminalConnection terminalConnection, int cause, int metaCode, int eventSource) : base("TermConnCreatedEv", terminalConnection, cause, metaCode, eventSource)
		{
		}

		public override int getID()
		{
			// Fixed event ID for this class; the active and dropped events in this package use 115
			// and 117.
			return 116;
		}

		[global::IKVM.Attributes.HideFromJava]
		static TermConnCreatedEvImpl()
		{
			// Calls the base class's empty cxq, so TermConnEvImpl's static initialization runs
			// before this type's.
			global::com.calranex.jtapi.TermConnEvImpl.cxq();
		}
	}
}
