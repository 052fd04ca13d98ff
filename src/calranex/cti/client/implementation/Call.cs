using com.calranex.cti.protocol;
using java.lang;

namespace com.calranex.cti.client.implementation
{
	/// <summary>
	/// One call leg on a line: its state and party information as the CTI manager reports them,
	/// and the requests an application makes on it. Its events reach the observer of its line; when
	/// it goes idle or is closed it leaves the provider's call map and its owner hears of it.
	/// </summary>
	[IKVM.Attributes.SourceFile("CTQF")]
	public sealed class Call : Object, ICCNCall
	{
		/// <summary>The CALLSTATE value of a call that has ended.</summary>
		private const int IDLE = 1;

		private readonly Provider provider;
		private readonly Line line;
		private readonly int callManagerID;
		private readonly int callLegID;
		private readonly int origin;
		private readonly byte[] userData;
		private readonly int destinationType;
		private readonly int destinationCallManagerID;
		/// <summary>
		/// Not readonly: a GlobalCallHandleChangedEvent or setGlobalCallID replaces it after
		/// construction.
		/// </summary>
		private CCNGlobalCallID globalCallID;
		/// <summary>
		/// Set first by the constructor, then by every CallStateChangedEvent_V2; the value IDLE
		/// ends the leg.
		/// </summary>
		private int state;
		private int callSelectStatus;
		private int securityStatus;
		/// <summary>
		/// Tracks only this leg's own start and stop requests; no event sets or clears it.
		/// </summary>
		private bool recording;
		/// <summary>
		/// Makes ended run once, even if an IDLE event and Close both reach it.
		/// </summary>
		private bool closed;
		private CallInfo callInfo;
		/// <summary>
		/// Null until register runs, so lineCM and lineID, and with them every request method, need
		/// one of the added methods to have run first.
		/// </summary>
		private CallHandle handle;
		private CCNCallAttributeInfo recorderInfo;
		private CCNCallAttributeInfo monitorInitiatorInfo;
		private CCNCallAttributeInfo monitorTargetInfo;

		internal Call(Provider provider, Line line, int callManagerID, int callLegID, CCNGlobalCallID globalCallID, int state, int origin, byte[] userData, int destinationType, int destinationCallManagerID)
		{
			this.provider = provider;
			this.line = line;
			this.callManagerID = callManagerID;
			this.callLegID = callLegID;
			this.globalCallID = globalCallID;
			this.state = state;
			this.origin = origin;
			this.userData = userData;
			this.destinationType = destinationType;
			this.destinationCallManagerID = destinationCallManagerID;
		}

		/// <summary>
		/// A leg on call manager 1 with leg ID 42 prints as "(1/42)".
		/// </summary>
		public override string toString()
		{
			return new StringBuffer().append("(").append(callManagerID).append("/").append(callLegID).append(")").toString();
		}

		internal CallInfo added(NewCallEvent e)
		{
			callInfo = new CallInfo(e, this, provider);
			register(e);
			return callInfo;
		}

		internal CallInfo added(ExistingCallEvent e)
		{
			// Only an existing call carries a select status at creation; a new call keeps 0 until
			// a CallSelectChangedEvent arrives.
			callSelectStatus = e.callSelectStatus;
			callInfo = new CallInfo(e, this, provider);
			register(e);
			return callInfo;
		}

		/// <summary>Enters the call in the provider's call map under the handle its events carry.</summary>
		private void register(LineEvent e)
		{
			// The line ID goes into thirdId and the line's call manager ID into fourthId; lineID
			// and lineCM read them back from those slots.
			handle = new CallHandle(callManagerID, callLegID, e.lineID, e.lineCallManagerID);
			provider.callMap.addCall(this, handle);
			line.callAdded(this);
		}

		private void ended(int reason)
		{
			// Returns at once on a second call, so the map, the line and the observer hear of the
			// end only once.
			if (closed)
			{
				return;
			}
			closed = true;
			// Order matters: the leg leaves the call map and its line before the observer and the
			// provider are told, so neither of them can find it still listed.
			provider.callMap.removeCall(this);
			line.callRemoved(this);
			ICCNLineEvents events = line.getObserver();
			if (events != null)
			{
				events.CallClosed(this, getCallID(), globalCallID, reason);
			}
			provider.callClosed(this);
		}

		/// <summary>An event of this call, from the provider's event thread.</summary>
		internal void I(CallEvent callEvent)
		{
			// Read once per event. With no observer set, the leg still updates its state and info
			// but reports nothing.
			ICCNLineEvents events = line.getObserver();
			if (callEvent is CallStateChangedEvent_V2)
			{
				CallStateChangedEvent_V2 e = (CallStateChangedEvent_V2)callEvent;
				// State and security status are stored before the observer is called. The observer
				// therefore sees the new values, including IDLE, before ended sends CallClosed.
				state = e.state;
				securityStatus = e.overallCallSecurityStatus;
				callInfo.updateCallInfo(e, this);
				if (events != null && events.getCallStateChangedEnabled())
				{
					events.CallStateChanged(this, callInfo, e.state, e.reason, e.fwdDestinationAddress, e.fwdDestinationPartyDNInfo.partition, destinationType, e.overallCallSecurityStatus);
				}
				if (state == IDLE)
				{
					// The reason of the idle event becomes the reason passed to CallClosed.
					ended(e.reason);
				}
			}
			else if (callEvent is CallPartyInfoChangedEvent)
			{
				CallPartyInfoChangedEvent e = (CallPartyInfoChangedEvent)callEvent;
				// The change flags are computed before updatePartyInfo overwrites the old values.
				// string.Equals counts two nulls as equal, so a party that stays null is not
				// reported as changed.
				bool callingChanged = !string.Equals(e.callingParty, callInfo.getCallingParty());
				bool calledChanged = !string.Equals(e.calledParty, callInfo.getCalledParty());
				callInfo.updatePartyInfo(e, this);
				if (events != null && events.getCallPartyInfoChangedEnabled())
				{
					events.CallPartyInfoChanged(this, callInfo, callingChanged, calledChanged, e.farEndPointType);
				}
			}
			else if (callEvent is CallPrivacyChangedEvent)
			{
				CallPrivacyChangedEvent e = (CallPrivacyChangedEvent)callEvent;
				callInfo.updateCallInfo(e);
				if (events != null && events.getPrivacyChangedEventEnabled())
				{
					events.CallPrivacyChangedEvent(this, e.callingParty, e.callingPartyName, e.calledParty, e.calledPartyName, e.unModifiedCallingParty, e.unModifiedCalledParty, e.reason, e.callingPartyPi, e.callingPartyNamePi, e.calledPartyPi, e.calledPartyNamePi, callInfo.getUnicodeUnModifiedCallingPartyDisplayName(), callInfo.getUnicodeUnModifiedCalledPartyDisplayName(), e.unicodeCallingPartyLocale, e.unicodeCalledPartyLocale, e.callingPartyDNInfo.partition, e.calledPartyDNInfo.partition, e.globalizedCallingParty);
				}
			}
			else if (callEvent is CallSelectChangedEvent)
			{
				CallSelectChangedEvent e = (CallSelectChangedEvent)callEvent;
				callSelectStatus = e.callSelectStatus;
				callInfo.updateCallInfo(e);
				if (events != null && events.getCallSelectChangedEventEnabled())
				{
					events.CallSelectChangedEvent(this, e.callingParty, e.callingPartyName, e.calledParty, e.calledPartyName, e.unModifiedCallingParty, e.unModifiedCalledParty, e.reason, e.callingPartyPi, e.callingPartyNamePi, e.calledPartyPi, e.calledPartyNamePi, callInfo.getUnicodeUnModifiedCallingPartyDisplayName(), callInfo.getUnicodeUnModifiedCalledPartyDisplayName(), e.unicodeCallingPartyLocale, e.unicodeCalledPartyLocale, e.callingPartyDNInfo.partition, e.calledPartyDNInfo.partition, e.globalizedCallingParty);
				}
			}
			else if (callEvent is CallPresentEvent)
			{
				callInfo.updateCallInfo((CallPresentEvent)callEvent);
				if (events != null && events.getCallPresentEventEnabled())
				{
					events.CallPresentEvent(this);
				}
			}
			else if (callEvent is CallRingEvent)
			{
				if (events != null && events.getRingEnabled())
				{
					events.Ring(this);
				}
			}
			else if (callEvent is CallDTMFEvent)
			{
				if (events != null && events.getDTMFEnabled())
				{
					events.DTMF(this, ((CallDTMFEvent)callEvent).digit);
				}
			}
			else if (callEvent is CallRecordingStartedEvent)
			{
				// The recording and monitoring events below check no enable flag; they go to any
				// observer that is set.
				if (events != null)
				{
					events.CallRecordingStartedEvent(this);
				}
			}
			else if (callEvent is CallRecordingEndedEvent)
			{
				CallRecordingEndedEvent e = (CallRecordingEndedEvent)callEvent;
				// Only the recorder info is cleared here. The recording flag stays as
				// startRecording or stopRecording left it.
				recorderInfo = null;
				if (events != null)
				{
					events.CallRecordingEndedEvent(this, e.cause, e.reason);
				}
			}
			else if (callEvent is CallMonitoringStartedEvent)
			{
				CallMonitoringStartedEvent e = (CallMonitoringStartedEvent)callEvent;
				if (events != null)
				{
					events.CallMonitoringStartedEvent(this, e.monitorType, e.transactionID);
				}
			}
			else if (callEvent is CallMonitoringEndedEvent)
			{
				CallMonitoringEndedEvent e = (CallMonitoringEndedEvent)callEvent;
				// Only the initiator info is cleared on monitoring end; monitorTargetInfo is left
				// as it is.
				monitorInitiatorInfo = null;
				if (events != null)
				{
					events.CallMonitoringEndedEvent(this, e.monitorType, e.eventCause, e.cause, e.transactionID);
				}
			}
			else if (callEvent is CallAttributeInfoEvent)
			{
				CallAttributeInfoEvent e = (CallAttributeInfoEvent)callEvent;
				CCNCallAttributeInfo info = new CCNCallAttributeInfo(e.callAttributeType, e.number, e.partition, e.deviceName, e.callID, e.existing, e.transactionID, e.toneDirection, e.callRecordingType);
				// The leg keeps the info of each kind: the recorder (3), who monitors or coaches it
				// (1, 4), whom it monitors or coaches (2, 5).
				switch (e.callAttributeType)
				{
				case 3:
					recorderInfo = info;
					break;
				case 1:
				case 4:
					monitorInitiatorInfo = info;
					break;
				case 2:
				case 5:
					monitorTargetInfo = info;
					break;
				}
				// An attribute type outside 1 to 5 leaves all three fields unchanged, but the
				// event is still passed on.
				if (events != null && events.getCallAttributeInfoEventEnabled())
				{
					events.CallAttributeInfoEvent(this, info);
				}
			}
			else if (callEvent is CallPlayDTMFCompleteEvent)
			{
				CallPlayDTMFCompleteEvent e = (CallPlayDTMFCompleteEvent)callEvent;
				if (events != null)
				{
					events.PlayDTMFComplete(this, e.digitCount, e.result);
				}
			}
			else if (callEvent is GlobalCallHandleChangedEvent)
			{
				GlobalCallHandleChangedEvent e = (GlobalCallHandleChangedEvent)callEvent;
				// The old ID is kept so the observer gets both the old and the new global call ID.
				CCNGlobalCallID previous = globalCallID;
				globalCallID = new CCNGlobalCallID(e.globalCallManagerID, e.globalCallID);
				callInfo.updateCallInfo(e, this);
				if (events != null && events.getGlobalCallIDChangedEnabled())
				{
					events.GlobalCallIDChanged(this, callInfo, previous, globalCallID);
				}
			}
		}

		private void request(CallRequest callRequest, string responseName)
		{
			// The response object is not used; methods that need fields of the response call
			// provider.invoke themselves.
			provider.invoke(callRequest, responseName);
		}

		private int lineCM()
		{
			// fourthId holds the line's call manager ID; register set it.
			return handle.fourthId;
		}

		private int lineID()
		{
			return handle.thirdId;
		}

		/// <summary>
		/// Returns a new CCNCallID on each call, built from the two fixed IDs.
		/// </summary>
		public CCNCallID getCallID()
		{
			return new CCNCallID(callManagerID, callLegID);
		}

		public CCNGlobalCallID getGlobalCallID()
		{
			return globalCallID;
		}

		public void setGlobalCallID(CCNGlobalCallID ccngcid)
		{
			globalCallID = ccngcid;
		}

		public bool isRemoteInUse()
		{
			return callInfo.isRemoteInUse();
		}

		public bool isPrivacyOn()
		{
			return callInfo.isPrivacyOn();
		}

		public void PlayTone(int i1, int i2)
		{
			request(new CallPlayToneRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, i1, i2), "CallPlayToneResponse");
		}

		public void PlayDTMF(string str, int i1, int i2)
		{
			request(new CallPlayDTMFRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, str, i1, i2), "CallPlayDTMFResponse");
		}

		public void Accept(string str, int i)
		{
			request(new CallAcceptRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, str, i), "CallAcceptResponse");
		}

		public void Answer(string str, int i)
		{
			request(new CallAnswerRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, str, i), "CallAnswerResponse");
		}

		public void BlindConference(CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr)
		{
			// The other call is named by its global call ID, split into its call manager and call
			// parts.
			request(new CallBlindConferenceRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, ccngcid.callManagerID, ccngcid.callID, str1, str2, barr), "CallBlindConferenceResponse");
		}

		public void BlindTransfer(CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr)
		{
			request(new CallBlindTransferRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, ccngcid.callManagerID, ccngcid.callID, str1, str2, barr), "CallBlindTransferResponse");
		}

		/// <summary>Closes the call leg on the CTI manager and ends it here.</summary>
		public void Close()
		{
			// ended(0) runs only after invoke returns; if invoke throws, the leg stays in the map
			// and on its line.
			request(new CallCloseRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallCloseResponse");
			ended(0);
		}

		public void CompleteTransfer(ICCNCall iccnc)
		{
			// Only the consult call's leg IDs go into the request; nothing about that call changes
			// here.
			CCNCallID consult = iccnc.getCallID();
			request(new CallCompleteTransferRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, consult.callManagerID, consult.callLegID), "CallCompleteTransferResponse");
		}

		public void Dial(string str)
		{
			request(new CallDialRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, str), "CallDialResponse");
		}

		public void Disconnect()
		{
			request(new CallDisconnectRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallDisconnectResponse");
		}

		public void DisconnectFromConference(CCNCallID ccncid)
		{
			request(new CallDisconnectFromConferenceRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, ccncid.callManagerID, ccncid.callLegID), "CallDisconnectFromConferenceResponse");
		}

		public ICCNCallInfo getInfo()
		{
			// Asks the CTI manager again and builds a new CallInfo. The cached callInfo is not
			// replaced, so getCallInfo still returns the event-fed copy.
			CallGetInfoResponse response = (CallGetInfoResponse)provider.invoke(new CallGetInfoRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallGetInfoResponse");
			return new CallInfo(response, this);
		}

		public void Hold()
		{
			request(new CallHoldRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallHoldResponse");
		}

		public void Redirect(string str1, bool b, int i1, int i2, int i3, string str2, string str3, int i4, string str4, string str5, int i5, byte[] barr)
		{
			request(new CallRedirectRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, str1, b, i1, i2, i3, str2, str3, i4, str4, str5, i5, barr), "CallRedirectResponse");
		}

		public void Retrieve()
		{
			request(new CallRetrieveRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallRetrieveResponse");
		}

		public CCNConsultLine SetupConference(CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr)
		{
			CallSetupConferenceResponse response = (CallSetupConferenceResponse)provider.invoke(new CallSetupConferenceRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, ccngcid.callManagerID, ccngcid.callID, str1, str2, barr), "CallSetupConferenceResponse");
			// The result names the consult line by DN and partition, as the response gives them.
			return new CCNConsultLine(response.consultLineDN, response.consultLinePartition);
		}

		public CCNConsultLine SetupTransfer(CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr, bool b)
		{
			CallSetupTransferResponse response = (CallSetupTransferResponse)provider.invoke(new CallSetupTransferRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, ccngcid.callManagerID, ccngcid.callID, str1, str2, barr, b), "CallSetupTransferResponse");
			return new CCNConsultLine(response.consultLineDN, response.consultLinePartition);
		}

		public void CompleteConference(ICCNCall iccnc)
		{
			CCNCallID consult = iccnc.getCallID();
			request(new CallCompleteConferenceRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, consult.callManagerID, consult.callLegID), "CallCompleteConferenceResponse");
		}

		public ICCNLine getLine()
		{
			return line;
		}

		public int getState()
		{
			return state;
		}

		public int getOrigin()
		{
			return origin;
		}

		public byte[] getUserData()
		{
			return userData;
		}

		public int getDestinationType()
		{
			return destinationType;
		}

		public int getDestinationCallManagerID()
		{
			return destinationCallManagerID;
		}

		public string getDeviceName()
		{
			// The device name comes from the line's owner, not from the call.
			return line.getOwner().getName();
		}

		public string getLineName()
		{
			return line.getName();
		}

		public string Park()
		{
			return ((CallParkResponse)provider.invoke(new CallParkRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallParkResponse")).parkedDN;
		}

		public int getCallSelectStatus()
		{
			return callSelectStatus;
		}

		public void Join(ICCNCall[] iccncarr)
		{
			// One CtiCallHandle per call to join, holding its leg IDs; an empty array sends a join
			// request with no other calls.
			CtiCallHandle[] others = new CtiCallHandle[iccncarr.Length];
			for (int index = 0; index < iccncarr.Length; index++)
			{
				others[index] = new CtiCallHandle();
				others[index].callManagerID = iccncarr[index].getCallID().callManagerID;
				others[index].callLegID = iccncarr[index].getCallID().callLegID;
			}
			request(new CallJoinRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, others), "CallJoinResponse");
		}

		public void DirectTransfer(ICCNCall iccnc)
		{
			CCNCallID other = iccnc.getCallID();
			request(new CallDirectTransferRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, other.callManagerID, other.callLegID), "CallDirectTransferResponse");
		}

		/// <summary>The call this one was set up from; the CTI manager reports no such link here.</summary>
		public ICCNCall getParentCall()
		{
			return null;
		}

		public ICCNCallInfo getCallInfo()
		{
			return callInfo;
		}

		public void IntercomTalkBackRequest()
		{
			request(new CallIntercomTalkBackRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallIntercomTalkBackResponse");
		}

		public int getCtiCallType()
		{
			// Always 0 for this class.
			return 0;
		}

		/// <summary>Records the leg: i1 is the tone direction, i2 the invocation (recording) type.</summary>
		public void startRecording(int i1, int i2)
		{
			// The request takes the invocation type before the tone direction, so the two
			// parameters are passed in the opposite order.
			request(new CallStartRecordingRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, i2, i1), "CallStartRecordingResponse");
			// Set only after invoke has returned without throwing, so a request that throws leaves
			// the flag as it was.
			recording = true;
		}

		public void stopRecording(int i)
		{
			request(new CallStopRecordingRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, i), "CallStopRecordingResponse");
			recording = false;
		}

		public CCNCallAttributeInfo getRecorderInfo()
		{
			return recorderInfo;
		}

		public CCNCallAttributeInfo getMonitorInitiatorInfo()
		{
			return monitorInitiatorInfo;
		}

		public CCNCallAttributeInfo getMonitorTargetInfo()
		{
			return monitorTargetInfo;
		}

		public bool isRecording()
		{
			return recording;
		}

		public int getCallSecurityStatus()
		{
			return securityStatus;
		}

		public string getCurrentCallingDeviceName()
		{
			// Read from callInfo, which exists only after one of the added methods has run.
			return callInfo.currentCallingPartyDeviceName;
		}

		public string getCurrentCalledDeviceName()
		{
			return callInfo.currentCalledPartyDeviceName;
		}

		public void StartSendMediaToBIB(string str1, string str2)
		{
			request(new CallStartSendMediaToBIBRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, str1, str2), "CallStartSendMediaToBIBResponse");
		}

		public void StopSendMediaToBIB()
		{
			request(new CallStopSendMediaToBIBRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID), "CallStopSendMediaToBIBResponse");
		}

		public void updateMonitorType(int i1, int i2)
		{
			// The two values pass through to the request unchanged, in the same order.
			request(new CallUpdateMonitorTypeRequest(provider.getRequestID(), lineCM(), lineID(), callManagerID, callLegID, i1, i2), "CallUpdateMonitorTypeResponse");
		}
	}
}
