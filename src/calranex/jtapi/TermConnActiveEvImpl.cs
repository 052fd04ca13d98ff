/*
 * Concrete event for a terminal connection becoming active. The constructor passes the fixed name
 * TermConnActiveEv, the connection, cause, meta code and event source to TermConnEvImpl, and getID
 * reports 115.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.telephony.events.TermConnActiveEv" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class TermConnActiveEvImpl : global::com.calranex.jtapi.TermConnEvImpl, global::javax.telephony.events.TermConnActiveEv, global::javax.telephony.events.TermConnEv, global::javax.telephony.events.CallEv, global::javax.telephony.events.Ev
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void cxn()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TermConnActiveEvImpl(global::javax.telephony.TerminalConnection terminalConnection, int cause, int metaCode, int eventSource) : base("TermConnActiveEv", terminalConnection, cause, metaCode, eventSource)
		{
		}

		public override int getID()
		{
			// Fixed event ID for this class; the created and dropped events in this package use
			// 116 and 117.
			return 115;
		}

		[global::IKVM.Attributes.HideFromJava]
		static TermConnActiveEvImpl()
		{
			// Calls the base class's empty cxq, so TermConnEvImpl's static initialization runs
			// before this type's.
			global::com.calranex.jtapi.TermConnEvImpl.cxq();
		}
	}
}
