/*
 * Marks a consult call becoming active and remembers which terminal connection was put on hold for
 * it. The event name, call and the three integer codes go to CallActiveEvImpl, and only the held
 * terminal connection is kept here.
 */
namespace com.calranex.jtapi
{
	using Ev = javax.telephony.events.Ev;

	using CallActiveEv = javax.telephony.events.CallActiveEv;

	using CallEv = javax.telephony.events.CallEv;

	using CalranexConsultCallActiveEv = com.calranex.jtapi.extensions.CalranexConsultCallActiveEv;

	using CalranexCallEv = com.calranex.jtapi.extensions.CalranexCallEv;

	using CalranexEv = com.calranex.jtapi.extensions.CalranexEv;

	public sealed class CalranexConsultCallActiveEvImpl : CallActiveEvImpl, CalranexConsultCallActiveEv, CalranexCallEv, CalranexEv, CallActiveEv, CallEv, Ev
	{
		/// <summary>
		/// The held terminal connection is stored as given, so getHeldTerminalConnection returns
		/// null when null was passed.
		/// </summary>
		internal CalranexConsultCallActiveEvImpl(javax.telephony.Call call, javax.telephony.TerminalConnection heldTerminalConnection, int cause, int metaCode, int calranexCause) : base("ConsultCallActive", call, cause, metaCode, calranexCause)
		{
			this.heldTermConnection = heldTerminalConnection;
		}

		public javax.telephony.TerminalConnection getHeldTerminalConnection()
		{
			return this.heldTermConnection;
		}

		public sealed override int getID()
		{
			return 1073754116;
		}

		internal javax.telephony.TerminalConnection heldTermConnection;
	}
}
