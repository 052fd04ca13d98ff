/*
 * Represents a terminal-connection event that adds one integer result to the cause, meta code and
 * extra code that TermConnEvImpl keeps.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMediaStreamEndedEv" })]
	[SourceFile("CTQF")]
	public class CalranexMediaStreamEndedEvImpl : TermConnEvImpl, com.calranex.jtapi.extensions.CalranexMediaStreamEndedEv, javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// Unlike the final fields of the sibling events, this field is internal and writable, so
		// code in the same assembly can change it after construction.
		internal int result;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cqa()
		{
		}

		// The result is kept here. Cause, meta code and extra code pass straight to the base along
		// with the event name.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexMediaStreamEndedEvImpl(javax.telephony.TerminalConnection terminalConnection, int result, int cause, int metaCode, int extraCode) : base("CalranexMediaStreamEndedEv", terminalConnection, cause, metaCode, extraCode)
		{
			this.result = result;
		}

		// Returns a fixed ID, sealed against overriding.
		public sealed override int getID()
		{
			return 1073762317;
		}

		public int getResult()
		{
			return this.result;
		}

		[HideFromJava]
		static CalranexMediaStreamEndedEvImpl()
		{
			// Runs the TermConnEvImpl static call when this type is initialised.
			TermConnEvImpl.cxq();
		}
	}
}
