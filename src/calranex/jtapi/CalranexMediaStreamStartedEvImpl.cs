/*
 * Represents a terminal-connection event with no data of its own. The constructor passes the event
 * name, connection, cause, meta code and extra code to TermConnEvImpl, and getID gives the fixed
 * identifier.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMediaStreamStartedEv" })]
	[SourceFile("CTQF")]
	public class CalranexMediaStreamStartedEvImpl : TermConnEvImpl, com.calranex.jtapi.extensions.CalranexMediaStreamStartedEv, javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// The body is empty, so a call only makes sure this class's static constructor has run.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cqb()
		{
		}

		// There is no body, because every value is kept by the base class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexMediaStreamStartedEvImpl(javax.telephony.TerminalConnection terminalConnection, int cause, int metaCode, int extraCode) : base("CalranexMediaStreamStartedEv", terminalConnection, cause, metaCode, extraCode)
		{
		}

		public sealed override int getID()
		{
			return 1073762316;
		}

		[HideFromJava]
		static CalranexMediaStreamStartedEvImpl()
		{
			// Runs the TermConnEvImpl static call during type initialisation.
			TermConnEvImpl.cxq();
		}
	}
}
