namespace com.calranex.jtapi
{
	using Ev = javax.telephony.events.Ev;

	using CallEv = javax.telephony.events.CallEv;

	using ConnEv = javax.telephony.events.ConnEv;

	using ConnCreatedEv = javax.telephony.events.ConnCreatedEv;

	using CalranexHuntConnCreatedEv = com.calranex.jtapi.extensions.CalranexHuntConnCreatedEv;

	/// <summary>
	/// Connection-created event whose connection is a hunt connection, kept under both the base
	/// connection type and the hunt type.
	/// </summary>
	public class CalranexHuntConnCreatedEvImpl : ConnCreatedEvImpl, CalranexHuntConnCreatedEv, ConnCreatedEv, ConnEv, CallEv, Ev
	{
		/// <summary>
		/// The same object is passed to the base as a plain Connection and also stored typed, so
		/// getConnection and getCalranexHuntConnection return one instance.
		/// </summary>
		internal CalranexHuntConnCreatedEvImpl(com.calranex.jtapi.extensions.CalranexHuntConnection huntConnection, int cause, int metaCode, int calranexCause) : base("CalranexHuntConnCreatedEv", (javax.telephony.Connection) huntConnection, cause, metaCode, calranexCause)
		{
			this.calranexHuntConnection = huntConnection;
		}

		public com.calranex.jtapi.extensions.CalranexHuntConnection getCalranexHuntConnection()
		{
			return this.calranexHuntConnection;
		}

		public sealed override int getID()
		{
			return 1073766402;
		}

		internal com.calranex.jtapi.extensions.CalranexHuntConnection calranexHuntConnection;
	}
}
