/*
 * Call event reporting that a connection left a conference chain. It keeps the chain and the
 * removed connection, both readonly after construction.
 */
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexConferenceChainRemovedEvImpl : CallEvImpl, com.calranex.jtapi.extensions.CalranexConferenceChainRemovedEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		private readonly com.calranex.jtapi.extensions.CalranexConferenceChain conferenceChain;

		private readonly javax.telephony.Connection removedConnection;

		/// <summary>
		/// connection.getCall() supplies the event's call before the body runs, so connection must
		/// be non-null and its call is read when the event is created. The meta code 12 matches the
		/// chain-added event, and cause and callControlCause are passed separately.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceChainRemovedEvImpl(com.calranex.jtapi.extensions.CalranexConferenceChain chain, javax.telephony.Connection connection, int cause, int callControlCause)
			: base("CalranexConferenceChainRemovedEv", connection.getCall(), cause, callControlCause, 12)
		{
			conferenceChain = chain;
			removedConnection = connection;
		}

		public sealed override int getID()
		{
			return 1073754128;
		}

		public javax.telephony.Connection getRemovedConnection()
		{
			return removedConnection;
		}

		public com.calranex.jtapi.extensions.CalranexConferenceChain getConferenceChain()
		{
			return conferenceChain;
		}
	}
}
