/*
 * Defines the per-call requests of the protocol, their responses and three call events. Every
 * request extends CallRequest, whose four ints name the line and the call leg, and adds only the
 * parameters its operation needs, each stored unchanged from its constructor. Most responses carry
 * no fields. The setup responses return the consult line's number and partition, and the park
 * response returns the parked number. Line uses the same pattern for its line requests: each
 * request is built with provider.getRequestID() as seq and passed to invoke together with the
 * response type name.
 */
namespace com.calranex.cti.protocol
{
	/// <summary>A request about one call leg, named by the handles of its line and call.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class CallRequest : Request
	{
		/// <summary>
		/// The line half of the address. In Line the same two values build the LineHandle from
		/// LineOpenResponse, and line requests send them as session and lineId.
		/// </summary>
		public int lineCallManagerID;
		public int lineID;
		/// <summary>
		/// The call half: the pair that names one leg, as NewCallEvent hands it to the Call
		/// constructor in Line.
		/// </summary>
		public int callCallManagerID;
		public int callLegID;

		/// <summary>
		/// seq goes to the Request base; the four handle values are kept in public fields without
		/// any checks.
		/// </summary>
		protected CallRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq)
		{
			this.lineCallManagerID = lineCallManagerID;
			this.lineID = lineID;
			this.callCallManagerID = callCallManagerID;
			this.callLegID = callLegID;
		}
	}

	/// <summary>
	/// Answer and accept requests share the same two media fields after the handles; only the class
	/// tells them apart.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallAnswerRequest : CallRequest
	{
		/// <summary>
		/// Same pair of names that NewCallEvent passes to the NewCall callback in Line.
		/// </summary>
		public string mediaDeviceName;
		public int mediaResourceId;

		public CallAnswerRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, string mediaDeviceName, int mediaResourceId)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.mediaDeviceName = mediaDeviceName;
			this.mediaResourceId = mediaResourceId;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallAcceptRequest : CallRequest
	{
		/// <summary>
		/// Same fields in the same order as CallAnswerRequest.
		/// </summary>
		public string mediaDeviceName;
		public int mediaResourceId;

		public CallAcceptRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, string mediaDeviceName, int mediaResourceId)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.mediaDeviceName = mediaDeviceName;
			this.mediaResourceId = mediaResourceId;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDisconnectRequest : CallRequest
	{
		/// <summary>
		/// No parameters beyond the handles; the class alone says which operation is wanted.
		/// </summary>
		public CallDisconnectRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallHoldRequest : CallRequest
	{
		/// <summary>
		/// Like the disconnect request, this sends only the handles of the leg.
		/// </summary>
		public CallHoldRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallRetrieveRequest : CallRequest
	{
		/// <summary>
		/// Sends only the handles; the leg to retrieve is named the same way it was named for hold.
		/// </summary>
		public CallRetrieveRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDialRequest : CallRequest
	{
		/// <summary>
		/// Digits to dial on this leg, kept as one string.
		/// </summary>
		public string digits;

		public CallDialRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, string digits)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.digits = digits;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPlayDTMFRequest : CallRequest
	{
		/// <summary>
		/// duration and pause are plain ints, and this class sets no unit or range for them.
		/// </summary>
		public string digits;
		public int duration;
		public int pause;

		public CallPlayDTMFRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, string digits, int duration, int pause)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.digits = digits;
			this.duration = duration;
			this.pause = pause;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPlayToneRequest : CallRequest
	{
		/// <summary>
		/// tone and direction travel as plain ints with no checks here.
		/// </summary>
		public int tone;
		public int direction;

		public CallPlayToneRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int tone, int direction)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.tone = tone;
			this.direction = direction;
		}
	}

	/// <summary>Redirects the call to destination; the options are REDIRECTPARAMS values.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallRedirectRequest : CallRequest
	{
		/// <summary>
		/// The number the call is sent to. Each party and partition pair below names one more
		/// number that shapes the redirect.
		/// </summary>
		public string destination;
		public bool waitForAnswer;
		public int searchSpace;
		public int calledAddressOption;
		public int redirectReason;
		/// <summary>
		/// Preferred original called number and its partition, kept apart from destination.
		/// </summary>
		public string preferredOriginalCalledParty;
		public string preferredOriginalCalledPartition;
		/// <summary>
		/// The option value comes before the party and partition that it governs.
		/// </summary>
		public int modifiedCallingPartyOption;
		public string modifiedCallingParty;
		public string modifiedCallingPartition;
		public int featurePriority;
		/// <summary>
		/// Raw bytes, held by reference and sent along with the redirect.
		/// </summary>
		public byte[] userData;

		public CallRedirectRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, string destination, bool waitForAnswer, int searchSpace, int calledAddressOption, int redirectReason, string preferredOriginalCalledParty, string preferredOriginalCalledPartition, int modifiedCallingPartyOption, string modifiedCallingParty, string modifiedCallingPartition, int featurePriority, byte[] userData)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.destination = destination;
			this.waitForAnswer = waitForAnswer;
			this.searchSpace = searchSpace;
			this.calledAddressOption = calledAddressOption;
			this.redirectReason = redirectReason;
			this.preferredOriginalCalledParty = preferredOriginalCalledParty;
			this.preferredOriginalCalledPartition = preferredOriginalCalledPartition;
			this.modifiedCallingPartyOption = modifiedCallingPartyOption;
			this.modifiedCallingParty = modifiedCallingParty;
			this.modifiedCallingPartition = modifiedCallingPartition;
			this.featurePriority = featurePriority;
			this.userData = userData;
		}
	}

	/// <summary>
	/// Blind transfer and blind conference share one field layout; only the class tells them apart.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallBlindTransferRequest : CallRequest
	{
		/// <summary>
		/// Global call ID for the new call, in the same two parts that Line.Connect splits from a
		/// CCNGlobalCallID.
		/// </summary>
		public int globalCallManagerID;
		public int globalCallID;
		/// <summary>
		/// Calling party and destination are plain strings, and userData goes along as bytes.
		/// </summary>
		public string callingParty;
		public string destination;
		public byte[] userData;

		public CallBlindTransferRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int globalCallManagerID, int globalCallID, string callingParty, string destination, byte[] userData)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.globalCallManagerID = globalCallManagerID;
			this.globalCallID = globalCallID;
			this.callingParty = callingParty;
			this.destination = destination;
			this.userData = userData;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallBlindConferenceRequest : CallRequest
	{
		/// <summary>
		/// Same fields as CallBlindTransferRequest, in the same order.
		/// </summary>
		public int globalCallManagerID;
		public int globalCallID;
		public string callingParty;
		public string destination;
		public byte[] userData;

		public CallBlindConferenceRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int globalCallManagerID, int globalCallID, string callingParty, string destination, byte[] userData)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.globalCallManagerID = globalCallManagerID;
			this.globalCallID = globalCallID;
			this.callingParty = callingParty;
			this.destination = destination;
			this.userData = userData;
		}
	}

	/// <summary>Holds the call and makes a consult call under the given global call ID.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallSetupTransferRequest : CallRequest
	{
		/// <summary>
		/// The consult call's global ID, supplied by the caller through the constructor.
		/// </summary>
		public int globalCallManagerID;
		public int globalCallID;
		public string callingParty;
		public string destination;
		public byte[] userData;
		/// <summary>
		/// Only transfer setup carries this flag; the conference setup request has no such field.
		/// </summary>
		public bool rollover;

		public CallSetupTransferRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int globalCallManagerID, int globalCallID, string callingParty, string destination, byte[] userData, bool rollover)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.globalCallManagerID = globalCallManagerID;
			this.globalCallID = globalCallID;
			this.callingParty = callingParty;
			this.destination = destination;
			this.userData = userData;
			this.rollover = rollover;
		}
	}

	/// <summary>Holds the call and makes a consult call under the given global call ID.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallSetupConferenceRequest : CallRequest
	{
		/// <summary>
		/// Same fields as the transfer setup request, without rollover.
		/// </summary>
		public int globalCallManagerID;
		public int globalCallID;
		public string callingParty;
		public string destination;
		public byte[] userData;

		public CallSetupConferenceRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int globalCallManagerID, int globalCallID, string callingParty, string destination, byte[] userData)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.globalCallManagerID = globalCallManagerID;
			this.globalCallID = globalCallID;
			this.callingParty = callingParty;
			this.destination = destination;
			this.userData = userData;
		}
	}

	/// <summary>Joins the parties of this call and of the consult call, then drops both legs here.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallCompleteTransferRequest : CallRequest
	{
		/// <summary>
		/// Leg of the consult call; the base handles name the first call of the pair.
		/// </summary>
		public int consultCallManagerID;
		public int consultCallLegID;

		public CallCompleteTransferRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int consultCallManagerID, int consultCallLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.consultCallManagerID = consultCallManagerID;
			this.consultCallLegID = consultCallLegID;
		}
	}

	/// <summary>Joins the consult call into this call's conference.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallCompleteConferenceRequest : CallRequest
	{
		/// <summary>
		/// As in the transfer request, the base handles name this call and these two name the
		/// consult leg.
		/// </summary>
		public int consultCallManagerID;
		public int consultCallLegID;

		public CallCompleteConferenceRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int consultCallManagerID, int consultCallLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.consultCallManagerID = consultCallManagerID;
			this.consultCallLegID = consultCallLegID;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDirectTransferRequest : CallRequest
	{
		/// <summary>
		/// Names the second leg in the same two-part form as callCallManagerID and callLegID.
		/// </summary>
		public int otherCallManagerID;
		public int otherCallLegID;

		public CallDirectTransferRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int otherCallManagerID, int otherCallLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.otherCallManagerID = otherCallManagerID;
			this.otherCallLegID = otherCallLegID;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallJoinRequest : CallRequest
	{
		/// <summary>
		/// Handles of the calls to join into this one; Line's transfer and conference ended events
		/// list their idle calls with the same type.
		/// </summary>
		public CtiCallHandle[] calls;

		public CallJoinRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, CtiCallHandle[] calls)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.calls = calls;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDisconnectFromConferenceRequest : CallRequest
	{
		/// <summary>
		/// Leg of the party to drop from the conference that this call belongs to.
		/// </summary>
		public int partyCallManagerID;
		public int partyCallLegID;

		public CallDisconnectFromConferenceRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int partyCallManagerID, int partyCallLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.partyCallManagerID = partyCallManagerID;
			this.partyCallLegID = partyCallLegID;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallParkRequest : CallRequest
	{
		/// <summary>
		/// Sends only the handles; the parked number comes back in CallParkResponse.
		/// </summary>
		public CallParkRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallGetInfoRequest : CallRequest
	{
		public CallGetInfoRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallIntercomTalkBackRequest : CallRequest
	{
		public CallIntercomTalkBackRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStartRecordingRequest : CallRequest
	{
		/// <summary>
		/// CallStopRecordingRequest carries the same recordingType field, and toneDirection matches
		/// the field of the same name in CallUpdateMonitorTypeRequest.
		/// </summary>
		public int recordingType;
		public int toneDirection;

		public CallStartRecordingRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int recordingType, int toneDirection)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.recordingType = recordingType;
			this.toneDirection = toneDirection;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStopRecordingRequest : CallRequest
	{
		/// <summary>
		/// Recording kind to stop, as a plain int.
		/// </summary>
		public int recordingType;

		public CallStopRecordingRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int recordingType)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.recordingType = recordingType;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStartSendMediaToBIBRequest : CallRequest
	{
		/// <summary>
		/// Media device name and address as plain strings, with no format checked here.
		/// </summary>
		public string mediaDeviceName;
		public string mediaAddress;

		public CallStartSendMediaToBIBRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, string mediaDeviceName, string mediaAddress)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.mediaDeviceName = mediaDeviceName;
			this.mediaAddress = mediaAddress;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStopSendMediaToBIBRequest : CallRequest
	{
		public CallStopSendMediaToBIBRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallUpdateMonitorTypeRequest : CallRequest
	{
		/// <summary>
		/// monitorMode and toneDirection are plain ints with no range checked here.
		/// </summary>
		public int monitorMode;
		public int toneDirection;

		public CallUpdateMonitorTypeRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID, int monitorMode, int toneDirection)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
			this.monitorMode = monitorMode;
			this.toneDirection = toneDirection;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallAnswerResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallAcceptResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDisconnectResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallHoldResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallRetrieveResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDialResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPlayDTMFResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPlayToneResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallRedirectResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallBlindTransferResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallBlindConferenceResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallSetupTransferResponse : Response
	{
		/// <summary>
		/// Number and partition of the line that the consult call was placed on.
		/// </summary>
		public string consultLineDN;
		public string consultLinePartition;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallSetupConferenceResponse : Response
	{
		/// <summary>
		/// Same two fields as the transfer setup response.
		/// </summary>
		public string consultLineDN;
		public string consultLinePartition;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallCompleteTransferResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallCompleteConferenceResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDirectTransferResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallJoinResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDisconnectFromConferenceResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallParkResponse : Response
	{
		/// <summary>
		/// Number at which the call was parked.
		/// </summary>
		public string parkedDN;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallIntercomTalkBackResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStartRecordingResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStopRecordingResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStartSendMediaToBIBResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallStopSendMediaToBIBResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallUpdateMonitorTypeResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallCloseResponse : Response { }

	/// <summary>The call is ringing at its line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallRingEvent : CallEvent { }

	/// <summary>A DTMF digit came from the far end of the call.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallDTMFEvent : CallEvent
	{
		/// <summary>
		/// The digit as a plain int; this class maps it to no character.
		/// </summary>
		public int digit;
	}

	/// <summary>The digits that PlayDTMF asked for have been sent.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallPlayDTMFCompleteEvent : CallEvent
	{
		/// <summary>
		/// Both fields are plain ints and stay 0 until something sets them.
		/// </summary>
		public int result;
		public int digitCount;
	}
}
