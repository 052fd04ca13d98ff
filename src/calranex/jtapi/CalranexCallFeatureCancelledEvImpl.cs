/*
 * Call event reporting that a feature on a call was cancelled, carrying the related consult call
 * alongside the main call.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexCallFeatureCancelledEvImpl : CallEvImpl, com.calranex.jtapi.extensions.CalranexCallFeatureCancelledEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		internal com.calranex.jtapi.extensions.CalranexCall consultCall;

		/// <summary>
		/// The cause is passed twice to CallEvImpl, as both the cause and the call-control cause.
		/// The consult call is stored unchecked and may be null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexCallFeatureCancelledEvImpl(com.calranex.jtapi.extensions.CalranexCall call, int cause, int metaCode, com.calranex.jtapi.extensions.CalranexCall consult)
			: base("CalranexCallFeatureCancelledEv", call, cause, cause, metaCode)
		{
			consultCall = consult;
		}

		public sealed override int getID()
		{
			return 1073754130;
		}

		public com.calranex.jtapi.extensions.CalranexCall getConsultCall()
		{
			return consultCall;
		}
	}
}
