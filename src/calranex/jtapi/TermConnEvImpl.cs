/*
 * Abstract base for terminal connection events. Both constructors build the event name from the
 * given name, a space and the terminal's name, so TermConnActiveEv on terminal T1 becomes
 * "TermConnActiveEv T1". They also keep the connection for getTerminalConnection. The six-argument
 * form passes 136 and a call-control cause to CallEvImpl and stores that cause as well.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.telephony.events.TermConnEv" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class TermConnEvImpl : global::com.calranex.jtapi.CallEvImpl, global::javax.telephony.events.TermConnEv, global::javax.telephony.events.CallEv, global::javax.telephony.events.Ev
	{
		internal global::javax.telephony.TerminalConnection terminalConnection;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		protected internal static void cxq()
		{
		}

		// connection must be non-null and have a terminal, because its name is read while the base
		// constructor's arguments are built.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TermConnEvImpl(string eventName, global::javax.telephony.TerminalConnection connection, int cause, int metaCode, int eventSource) : base(new java.lang.StringBuffer().append(eventName).append(" ").append(connection.getTerminal().getName()).toString(), connection, cause, metaCode, eventSource)
		{
			terminalConnection = connection;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TermConnEvImpl(string eventName, global::javax.telephony.TerminalConnection connection, int cause, int metaCode, int eventSource, int callControlCause) : base(new java.lang.StringBuffer().append(eventName).append(" ").append(connection.getTerminal().getName()).toString(), connection, cause, metaCode, 136, eventSource, callControlCause)
		{
			terminalConnection = connection;
			// callControlCause is inherited from CallEvImpl; it is set here even though the same
			// value also goes to the base constructor.
			this.callControlCause = callControlCause;
		}

		public virtual global::javax.telephony.TerminalConnection getTerminalConnection()
		{
			return terminalConnection;
		}

		// Returns callControlCause, which only the six-argument constructor sets here.
		public int getCallCtlCause()
		{
			return callControlCause;
		}

		[global::IKVM.Attributes.HideFromJava]
		static TermConnEvImpl()
		{
			// Calls CallEvImpl's empty ctx, so that class is initialized before this one.
			global::com.calranex.jtapi.CallEvImpl.ctx();
		}
	}
}
