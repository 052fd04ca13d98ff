/*
 * Conference start event that adds the controller terminal name to the data held by
 * CalranexConferenceEvImpl. Its two constructors mirror the base ones. The first supplies a final
 * call. The second has none, so getFinalCall returns null and the talking controller is passed to
 * CallEvImpl in place of a call.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public sealed class CalranexConferenceStartEvImpl : CalranexConferenceEvImpl, com.calranex.jtapi.extensions.CalranexConferenceStartEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		internal string controllerTerminalName;

		/// <summary>
		/// Every other argument goes to the base in the order it arrives. terminalName is stored as
		/// is and may be null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceStartEvImpl(javax.telephony.Call finalCall, int cause, int callControlCause, javax.telephony.Call[] conferencedCalls, javax.telephony.TerminalConnection[] heldControllers, javax.telephony.TerminalConnection talkingController, javax.telephony.Address originalControllerAddress, javax.telephony.Address controllerAddress, string terminalName)
			: base("CalranexConferenceStartEv", finalCall, cause, callControlCause, conferencedCalls, heldControllers, talkingController, originalControllerAddress, controllerAddress)
		{
			controllerTerminalName = terminalName;
		}

		/// <summary>
		/// Used when no final call is available; the arguments go to the base constructor that
		/// takes none, so the event's final call stays null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceStartEvImpl(int cause, int callControlCause, javax.telephony.Call[] conferencedCalls, javax.telephony.TerminalConnection[] heldControllers, javax.telephony.TerminalConnection talkingController, javax.telephony.Address originalControllerAddress, javax.telephony.Address controllerAddress, string terminalName)
			: base("CalranexConferenceStartEv", cause, callControlCause, conferencedCalls, heldControllers, talkingController, originalControllerAddress, controllerAddress)
		{
			controllerTerminalName = terminalName;
		}

		public sealed override int getID()
		{
			return 1073754115;
		}

		public string getControllerTerminalName()
		{
			return controllerTerminalName;
		}
	}
}
