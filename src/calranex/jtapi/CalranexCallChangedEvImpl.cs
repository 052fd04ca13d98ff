/*
 * Call event reporting a change from an original call to a surviving call, together with the
 * connection and terminal connection involved. The original call is also given to CallEvImpl as
 * the event's call. eventCause is passed twice, once as the cause and once in the call-control
 * cause position, and is also kept in this type's own cause field.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexCallChangedEvImpl : CallEvImpl, com.calranex.jtapi.extensions.CalranexCallChangedEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		internal com.calranex.jtapi.extensions.CalranexCall originalCall;

		internal com.calranex.jtapi.extensions.CalranexCall survivingCall;

		internal javax.telephony.Connection connection;

		internal javax.telephony.TerminalConnection terminalConnection;

		internal int cause;

		/// <summary>
		/// No argument is checked. A null surviving call, connection or terminal connection is
		/// stored and returned as null, and getConnection then returns null because casting null
		/// succeeds.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexCallChangedEvImpl(com.calranex.jtapi.extensions.CalranexCall original, com.calranex.jtapi.extensions.CalranexCall surviving, javax.telephony.Connection changedConnection, javax.telephony.TerminalConnection changedTerminalConnection, int eventCause, int metaCode)
			: base("CalranexCallChangedEv", original, eventCause, eventCause, metaCode)
		{
			originalCall = original;
			survivingCall = surviving;
			connection = changedConnection;
			terminalConnection = changedTerminalConnection;
			cause = eventCause;
		}

		public com.calranex.jtapi.extensions.CalranexCall getOriginalCall()
		{
			return originalCall;
		}

		public com.calranex.jtapi.extensions.CalranexCall getSurvivingCall()
		{
			return survivingCall;
		}

		/// <summary>
		/// Cast to the extension type; this throws if the stored connection does not implement
		/// CalranexConnection.
		/// </summary>
		public com.calranex.jtapi.extensions.CalranexConnection getConnection()
		{
			return (com.calranex.jtapi.extensions.CalranexConnection)(object)connection;
		}

		public javax.telephony.TerminalConnection getTerminalConnection()
		{
			return terminalConnection;
		}

		public sealed override int getID()
		{
			return 1073754120;
		}
	}
}
