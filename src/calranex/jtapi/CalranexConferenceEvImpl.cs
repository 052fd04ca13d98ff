/*
 * Shared base for conference start and end events. It stores the conferenced calls, the final
 * call, the held controllers, the talking controller and the two controller addresses. One
 * constructor takes the final call and passes it to CallEvImpl. The other passes the talking
 * controller terminal connection there instead and leaves finalCall null. Singular getters return
 * the first element of their array, or null when the array is null or empty, while plural getters
 * return the stored array itself.
 */
using System;
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public abstract class CalranexConferenceEvImpl : CallEvImpl
	{
		internal javax.telephony.Call[] conferencedCalls;

		internal javax.telephony.Call finalCall;

		internal javax.telephony.TerminalConnection[] heldConferenceControllers;

		internal javax.telephony.TerminalConnection talkingConferenceController;

		internal javax.telephony.Address originalConferenceControllerAddress;

		internal javax.telephony.Address conferenceControllerAddress;

		/// <summary>
		/// The fixed meta code 9 is passed through, and call serves both as the event's call and as
		/// finalCall.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceEvImpl(global::System.String name, javax.telephony.Call call, int cause, int callControlCause, javax.telephony.Call[] calls, javax.telephony.TerminalConnection[] heldControllers, javax.telephony.TerminalConnection talkingController, javax.telephony.Address originalControllerAddress, javax.telephony.Address controllerAddress)
			: base(name, call, cause, callControlCause, 9)
		{
			conferencedCalls = calls;
			finalCall = call;
			heldConferenceControllers = heldControllers;
			talkingConferenceController = talkingController;
			originalConferenceControllerAddress = originalControllerAddress;
			conferenceControllerAddress = controllerAddress;
		}

		/// <summary>
		/// With no call given, talkingController goes to CallEvImpl in the call position and
		/// finalCall keeps its default of null. getFinalCall therefore returns null for events
		/// built this way.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceEvImpl(global::System.String name, int cause, int callControlCause, javax.telephony.Call[] calls, javax.telephony.TerminalConnection[] heldControllers, javax.telephony.TerminalConnection talkingController, javax.telephony.Address originalControllerAddress, javax.telephony.Address controllerAddress)
			: base(name, talkingController, cause, callControlCause, 9)
		{
			conferencedCalls = calls;
			heldConferenceControllers = heldControllers;
			talkingConferenceController = talkingController;
			originalConferenceControllerAddress = originalControllerAddress;
			conferenceControllerAddress = controllerAddress;
		}

		/// <summary>
		/// For example, calls {C1, C2} give C1, while a null or zero-length array gives null rather
		/// than throwing.
		/// </summary>
		public javax.telephony.Call getConferencedCall()
		{
			if (conferencedCalls != null && conferencedCalls.Length > 0)
			{
				return conferencedCalls[0];
			}
			return null;
		}

		/// <summary>
		/// Returns the stored array reference, so callers share it with the event and with whoever
		/// passed it in.
		/// </summary>
		public javax.telephony.Call[] getConferencedCalls()
		{
			return conferencedCalls;
		}

		public javax.telephony.Call getFinalCall()
		{
			return finalCall;
		}

		/// <summary>
		/// Same rule as getConferencedCall: the first held controller, or null when the array is
		/// null or empty.
		/// </summary>
		public javax.telephony.TerminalConnection getHeldConferenceController()
		{
			if (heldConferenceControllers != null && heldConferenceControllers.Length > 0)
			{
				return heldConferenceControllers[0];
			}
			return null;
		}

		public javax.telephony.TerminalConnection[] getHeldConferenceControllers()
		{
			return heldConferenceControllers;
		}

		public javax.telephony.TerminalConnection getTalkingConferenceController()
		{
			return talkingConferenceController;
		}

		public javax.telephony.Address getOriginalConferenceControllerAddress()
		{
			return originalConferenceControllerAddress;
		}

		public javax.telephony.Address getConferenceControllerAddress()
		{
			return conferenceControllerAddress;
		}
	}
}
