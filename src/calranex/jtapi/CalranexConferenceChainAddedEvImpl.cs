/*
 * Call event reporting that a connection joined a conference chain. It keeps the chain and the
 * added connection, both readonly after construction.
 */
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexConferenceChainAddedEvImpl : CallEvImpl, com.calranex.jtapi.extensions.CalranexConferenceChainAddedEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		private readonly com.calranex.jtapi.extensions.CalranexConferenceChain conferenceChain;

		private readonly javax.telephony.Connection addedConnection;

		/// <summary>
		/// The event's call is taken from connection.getCall() before the body runs, so connection
		/// must not be null. The fixed meta code 12 is passed to CallEvImpl as is. Unlike the call
		/// events in this document that pass one cause twice, cause and callControlCause are passed
		/// separately here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceChainAddedEvImpl(com.calranex.jtapi.extensions.CalranexConferenceChain chain, javax.telephony.Connection connection, int cause, int callControlCause)
			: base("CalranexConferenceChainAddedEv", connection.getCall(), cause, callControlCause, 12)
		{
			conferenceChain = chain;
			addedConnection = connection;
		}

		public sealed override int getID()
		{
			return 1073754121;
		}

		public javax.telephony.Connection getAddedConnection()
		{
			return addedConnection;
		}

		public com.calranex.jtapi.extensions.CalranexConferenceChain getConferenceChain()
		{
			return conferenceChain;
		}
	}
}
