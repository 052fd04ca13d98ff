/*
 * Conference end event that adds a success flag and the list of failed calls to the data
 * CalranexConferenceEvImpl already holds. It uses the base constructor that takes an explicit
 * final call, so getFinalCall reports the finalCall argument.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public sealed class CalranexConferenceEndEvImpl : CalranexConferenceEvImpl, com.calranex.jtapi.extensions.CalranexConferenceEndEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		internal bool success;

		internal javax.telephony.Call[] failedCalls;

		/// <summary>
		/// failed is stored as the same array reference, not a copy, so later changes to it by the
		/// creator show through getFailedCalls. Nothing here ties isSuccessful to whether failed is
		/// null, empty or filled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceEndEvImpl(javax.telephony.Call finalCall, int cause, int callControlCause, javax.telephony.Call[] conferencedCalls, javax.telephony.TerminalConnection[] heldControllers, javax.telephony.TerminalConnection talkingController, javax.telephony.Address originalControllerAddress, javax.telephony.Address controllerAddress, bool isSuccessful, javax.telephony.Call[] failed)
			: base("CalranexConferenceEndEv", finalCall, cause, callControlCause, conferencedCalls, heldControllers, talkingController, originalControllerAddress, controllerAddress)
		{
			success = isSuccessful;
			failedCalls = failed;
		}

		public sealed override int getID()
		{
			return 1073754114;
		}

		public bool isSuccess()
		{
			return success;
		}

		public javax.telephony.Call[] getFailedCalls()
		{
			return failedCalls;
		}
	}
}
