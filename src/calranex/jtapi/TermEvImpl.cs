/*
 * Base class for terminal events. It keeps the source TerminalImpl in the append field, which
 * getTerminal returns, and prints each event through the terminal's provider as soon as the event
 * is built.
 */
namespace com.calranex.jtapi
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	[SourceFile("CTQF")]
	public abstract class TermEvImpl : EvImpl
	{
		internal TerminalImpl append;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal new static void InitializeClass()
		{
		}

		/// <summary>
		/// The terminal is dereferenced before the body runs, so it must not be null. With debug
		/// trace on, the name gains the provider ID and terminal name, giving for example "(id)
		/// [name] TermObservationEndedEv".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TermEvImpl(string name, TerminalImpl terminal, int cause) : base(!terminal.provider.jtapiDebugTraceEnabled() ? name : new global::java.lang.StringBuffer().append("(").append(((ProviderImpl)terminal.getProvider()).getProviderID()).append(") [").append(terminal.getName()).append("] ").append(name).toString(), cause)
		{
			// The field is set before printEvent runs, so the printing code can read the terminal.
			append = terminal;
			printEvent(terminal.provider);
		}

		public global::javax.telephony.Terminal getTerminal()
		{
			return append;
		}

		[HideFromJava]
		static TermEvImpl()
		{
			EvImpl.ctx();
		}
	}
}
