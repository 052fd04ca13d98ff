/*
 * Represents a call-invalid telephony event. It hands the call, cause, meta code and reason to
 * CallEvImpl under the name "CallInvalidEv" and reports a constant event ID.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "javax.telephony.events.CallInvalidEv" })]
	[SourceFile("CTQF")]
	public sealed class CallInvalidEvImpl : CallEvImpl, CallInvalidEv, CallEv, Ev
	{
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		static public void cna()
		{
		}

		// Arguments go to the base constructor unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CallInvalidEvImpl(Call call, int cause, int metaCode, int reason)
			: base("CallInvalidEv", call, cause, metaCode, reason)
		{
		}

		public sealed override int getID()
		{
			// The same ID for every instance, whatever the call or cause.
			return 102;
		}

		[HideFromJava]
		static CallInvalidEvImpl()
		{
			// Runs once, before this type is first used.
			CallEvImpl.ctx();
		}
	}
}
