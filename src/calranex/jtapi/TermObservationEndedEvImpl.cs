/*
 * Represents the end of observation on a terminal. The constructor passes the fixed name
 * "TermObservationEndedEv", the terminal and the cause to TermEvImpl, which records the terminal
 * and prints the event.
 */
namespace com.calranex.jtapi
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	[Implements(new string[] { "javax.telephony.events.TermObservationEndedEv" })]
	[SourceFile("CTQF")]
	public sealed class TermObservationEndedEvImpl : TermEvImpl, global::javax.telephony.events.TermObservationEndedEv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void InitializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TermObservationEndedEvImpl(TerminalImpl terminal, int cause) : base("TermObservationEndedEv", terminal, cause)
		{
		}

		// The value 121 follows the IDs 118 to 120 used by the terminal-connection events.
		public sealed override int getID()
		{
			return 121;
		}

		[HideFromJava]
		static TermObservationEndedEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
