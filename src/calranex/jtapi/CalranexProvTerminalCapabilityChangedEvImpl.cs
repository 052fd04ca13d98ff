/*
 * Represents a sealed provider event that carries an array of terminals handed in at construction.
 * The event name and provider go to ProvEvImpl, and getID returns the fixed identifier.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexProvTerminalCapabilityChangedEv" })]
	[SourceFile("CTQF")]
	public sealed class CalranexProvTerminalCapabilityChangedEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexProvTerminalCapabilityChangedEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// The field is Java-final, so it always refers to the array from the constructor. The
		// array's elements, though, can still change.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.calranex.jtapi.extensions.CalranexTerminal[] terminals;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cqn()
		{
		}

		// The constructor keeps the caller's array reference without copying it, so later changes
		// by the caller show through getTerminals. Null is stored as given.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexProvTerminalCapabilityChangedEvImpl(ProviderImpl providerImpl, com.calranex.jtapi.extensions.CalranexTerminal[] terminals) : base("CalranexProvTerminalCapabilityChangedEv", providerImpl)
		{
			this.terminals = terminals;
		}

		public sealed override int getID()
		{
			return 1073741847;
		}

		// Returns the same array instance it holds, so a caller that edits elements changes what
		// this event reports.
		public com.calranex.jtapi.extensions.CalranexTerminal[] getTerminals()
		{
			return this.terminals;
		}

		[HideFromJava]
		static CalranexProvTerminalCapabilityChangedEvImpl()
		{
			// Runs the ProvEvImpl static call when this type is initialised.
			ProvEvImpl.cvt();
		}
	}
}
