/*
 * Turns events reported for one CTI call leg into queued JTAPI-side events and connection updates
 * on the call held in cnc. Most handlers find the terminal connection in cng under the device name
 * followed by the address name, add an event object to the shared vector cnh, and then call
 * getCCNCallInfo(). The DTMF and tone handlers instead build a fresh EventVector and pass it to
 * getAvailableTerminal with 129. The party-info handler resolves the calling, called and
 * hunt-member addresses and picks the remote party. Depending on a provider property, it runs
 * getCalledPartyPi on leftover addresses before or after bridgeParticipantID, and in some cases it
 * falls through to a transfer-manager path that adds connections. Several handlers compare an
 * incoming security status with cnc's status and queue a change event only when they differ.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed partial class CallManager : java.lang.Object
	{
		/// <summary>
		/// Maps stateCause twice, once through ctiDebugTraceEnabled and once through ctiDebugTrace,
		/// and passes both results to CTQF as separate cause arguments. It also passes -1 and the
		/// call's current m_CallSecurityStatus. The last parameter is never read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, int callState, int stateCause, AddressImpl address, string detail, JTAPICallInfo callInfo, int unusedValue)
		{
			int firstMappedCause = ctiDebugTraceEnabled(stateCause);
			int secondMappedCause = ctiDebugTrace(stateCause);
			this.CTQF(call, callState, stateCause, address, firstMappedCause, secondMappedCause, detail, -1, callInfo, this.cnc.m_CallSecurityStatus);
		}

		/// <summary>
		/// Handles a newly reported call. Synchronized locks on this CallManager for the whole
		/// method. append receives the origin mapped by mapStatsCounter, no participants and false,
		/// and the new-call state is applied before TYPE() runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address, JTAPICallInfo callInfo, int callState, byte[] data, int unusedValue, int mode, int reason)
		{
			int origin = JTAPIMapper.mapStatsCounter(callInfo.getOrigin());
			this.append(call, address, callInfo, callState, data, mode, origin, (JTAPICCNParticipantInfo[])null, false, reason, null, null, null);
			// cni is forced to 130 only while cnn is false; otherwise it keeps its earlier value.
			if (!this.cnn)
			{
				this.cni = 130;
			}
			this.TYPE();
			// Every operand used below is null-checked here, together with CTI call type 8192. A
			// calling party of "  " trims to "", so it counts as blank just as null does, and the
			// condition is then set.
			if (this.cnc != null && call != null && callInfo != null && this.cnc.m_conditionConnCreated != null && call.getCtiCallType() == 8192)
			{
				if (callInfo.getCallingParty() == null || java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(callInfo.getCallingParty()), ""))
				{
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("NewCall: {Address:").append(address.toPrintString()).append(" Call:").append(this.cnc).append("} This is a DVO call, clear condition on connection creation").toString());
					}
					this.cnc.m_conditionConnCreated.@set();
				}
			}
		}

		/// <summary>
		/// Security-status update with no state change. When the new status equals
		/// cnc.getCallSecurityStatus() nothing happens. Otherwise the field is written first, so
		/// the queued event and any later reads see the new value. The event carries cause 100.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(AddressImpl address, com.calranex.cti.client.ICCNCall call, int securityStatus)
		{
			if (securityStatus != this.cnc.getCallSecurityStatus())
			{
				this.cnc.m_CallSecurityStatus = securityStatus;
				int cause = 100;
				EventVector events = this.cnh;
				// The static call on the event type comes before each construction here. The other
				// handlers follow the same pattern with cxq() and clf().
				CalranexCallSecurityStatusChangedEvImpl.ctx();
				events.addElement(new CalranexCallSecurityStatusChangedEvImpl(this.cnc, securityStatus, cause, 12));
				this.getCCNCallInfo();
			}
		}

		/// <summary>
		/// Replays ("makes up") a call state for a call that is already in progress. It appends the
		/// call with the true flag and callInfo's own reason, marks the call as a conference when
		/// participants are present, and applies the state through CTQF with fixed causes. It may
		/// then raise held reversion and queue a security-status change, in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address, JTAPICallInfo callInfo, int callState, byte[] data, int unusedValue, int mode, int stateCause, JTAPICCNParticipantInfo[] participants, bool heldReversion, string firstText, string secondText, bool unusedFlag, int securityStatus, string thirdText)
		{
			int raiseHeldReversion = heldReversion ? 1 : 0;
			this.append(call, address, callInfo, callState, data, mode, JTAPIMapper.mapStatsCounter(callInfo.getOrigin()), participants, true, callInfo.getReason(), firstText, secondText, thirdText);
			if (this.cnb.ctiDebugTraceEnabled())
			{
				this.cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(address.toPrintString()).append(" Call:").append(this.cnc).append("} MAKEUP CallStateChanged [ state=").append(com.calranex.cti.client.CTITrace.callState(callState)).append(" cause=").append(com.calranex.cti.client.CTITrace.callStateCause(stateCause)).append(com.calranex.cti.client.CTITrace.decodeCallInfo(callInfo.getCCNCallInfo())).append(" ]").toString());
			}
			// A null or empty participants array leaves the conference flag as it was. The flag is
			// never set to false here.
			if (participants != null && participants.Length > 0)
			{
				this.cnc.setConference(true);
			}
			// Unlike the overload at the top, both cause arguments are fixed at 110 rather than
			// mapped from stateCause.
			this.CTQF(call, callState, stateCause, address, 110, 110, null, 12, callInfo, this.cnc.m_CallSecurityStatus);
			// cnr and cns are reset only after CTQF has been called with them still set.
			this.cnr = null;
			this.cns = null;
			if (raiseHeldReversion != 0)
			{
				// Calls the held-reversion overload below with event id and cause both 110, so
				// this event is queued after the state change.
				this.I(call, address, 110, 110, callInfo.getReason());
			}
			if (securityStatus != this.cnc.getCallSecurityStatus())
			{
				this.cnc.m_CallSecurityStatus = securityStatus;
				// Cause is 110 here, not the 100 that the stand-alone security-status handler
				// uses.
				int cause = 110;
				EventVector events = this.cnh;
				CalranexCallSecurityStatusChangedEvImpl.ctx();
				events.addElement(new CalranexCallSecurityStatusChangedEvImpl(this.cnc, securityStatus, cause, 12));
				this.getCCNCallInfo();
			}
		}

		/// <summary>
		/// Idle makeup. The trace text is fixed to STATE_IDLE/NOERROR whatever the real values are.
		/// The reason goes through mapProviderCause and is forwarded with call state 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address, int reason)
		{
			if (this.cnb.ctiDebugTraceEnabled())
			{
				this.cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(address).append("|Call:").append(this.cnc.toString(call)).append("} MAKEUP CallStateChanged [ state=").append("STATE_IDLE").append(" cause=").append("NOERROR").append(" ]").toString());
			}
			JTAPICallInfo callInfo = this.getJTAPICallInfo(call);
			int mappedCause = JTAPIMapper.mapProviderCause(reason);
			this.I(call, 1, mappedCause, address, null, -1, callInfo);
		}

		/// <summary>
		/// Queues a held-reversion event for the terminal connection stored under the device name
		/// plus the address name. For example, device "DevA" and address "2001" give the key
		/// "DevA2001". The cause is mapped through ctiDebugTraceEnabled, and the security status is
		/// derived from reason.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address, int eventId, int cause, int reason)
		{
			TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			EventVector events = this.cnh;
			CalranexCallCtlTermConnHeldReversionEvImpl.clf();
			events.addElement(new CalranexCallCtlTermConnHeldReversionEvImpl(terminalConnection, eventId, cause, this.cnc.getCallingAddress(), this.cnc.getCallingTerminal(), this.cnc.getCalledAddress(), this.cnc.getLastRedirectedAddress(), ctiDebugTraceEnabled(cause), this.getCallSecurityStatus(reason)));
			this.getCCNCallInfo();
		}

		/// <summary>
		/// Recording-started event with both id and cause fixed at 100.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address)
		{
			TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			this.cnh.addElement(new CalranexTermConnRecordingStartedEvImpl(terminalConnection, 100, 100, 12));
			this.getCCNCallInfo();
		}

		/// <summary>
		/// The recorder info is cleared on the terminal connection before the end event is queued.
		/// The event's cause is cause passed through deliverEvents.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address, int eventId, int cause)
		{
			TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			terminalConnection.setCalranexRecorderInfo(null);
			EventVector events = this.cnh;
			CalranexTermConnRecordingEndEvImpl.cxq();
			events.addElement(new CalranexTermConnRecordingEndEvImpl(terminalConnection, eventId, this.deliverEvents(cause), 12));
			this.getCCNCallInfo();
		}

		/// <summary>
		/// Monitoring-started event: ids fixed at 100. The monitor type and transaction id are
		/// copied into the event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Z(com.calranex.cti.client.ICCNCall call, AddressImpl address, int monitorType, int transactionId)
		{
			TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			this.cnh.addElement(new CalranexTermConnMonitoringStartedEvImpl(terminalConnection, 100, 100, monitorType, 12, transactionId));
			this.getCCNCallInfo();
		}

		/// <summary>
		/// Clears the monitor initiator info before queuing the end event. The target info is left
		/// untouched here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address, int monitorType, int eventId, int cause, int transactionId)
		{
			TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			terminalConnection.setCalranexMonitorInitiatorInfo(null);
			EventVector events = this.cnh;
			CalranexTermConnMonitoringEndEvImpl.cxq();
			events.addElement(new CalranexTermConnMonitoringEndEvImpl(terminalConnection, eventId, this.deliverEvents(cause), monitorType, 12, transactionId));
			this.getCCNCallInfo();
		}

		/// <summary>
		/// Applies a call-attribute report. Cause is 110 when the attribute is marked existing and
		/// 100 otherwise. A null attributeInfo is traced and returns before getCCNCallInfo, so
		/// nothing is queued.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(com.calranex.cti.client.ICCNCall call, AddressImpl address, com.calranex.cti.client.CCNCallAttributeInfo attributeInfo)
		{
			TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			int cause = 100;
			if (attributeInfo != null && attributeInfo.existing)
			{
				cause = 110;
			}
			if (attributeInfo == null)
			{
				if (this.cnb.jtapiImplDebugTraceEnabled())
				{
					this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("}CM: null CCNCallAttributeInfo !! ").toString());
				}
				return;
			}
			// This address, resolved with 1, is used by types 1 and 4. Types 2 and 5 replace it
			// with an address resolved with 0 and a label, and type 3 resolves its own.
			AddressImpl monitorAddress = this.I(attributeInfo.number, attributeInfo.partition, 1);
			CalranexMonitorInitiatorInfoImpl initiatorInfo;
			CalranexMonitorTargetInfoImpl targetInfo;
			switch (attributeInfo.callAttributeType)
			{
			// Type 1 is an initiator with mode 1 and type 4 an initiator with mode 2. Type 2 is a
			// target with mode 1 ("Monitoring") and type 5 a target with mode 2 ("Coaching"). Type
			// 3 is recorder info. Any other type stores and queues nothing, but getCCNCallInfo
			// still runs.
			case 1:
				initiatorInfo = new CalranexMonitorInitiatorInfoImpl(monitorAddress, attributeInfo.deviceName, attributeInfo.callID, 1, attributeInfo.toneDirection);
				terminalConnection.setCalranexMonitorInitiatorInfo(initiatorInfo);
				EventVector monitorInitiatorEvents = this.cnh;
				CalranexTermConnMonitorInitiatorInfoEvImpl.cxq();
				monitorInitiatorEvents.addElement(new CalranexTermConnMonitorInitiatorInfoEvImpl(terminalConnection, cause, cause, 12, initiatorInfo, attributeInfo.transactionID));
				break;
			case 4:
				initiatorInfo = new CalranexMonitorInitiatorInfoImpl(monitorAddress, attributeInfo.deviceName, attributeInfo.callID, 2, attributeInfo.toneDirection);
				terminalConnection.setCalranexMonitorInitiatorInfo(initiatorInfo);
				EventVector coachInitiatorEvents = this.cnh;
				CalranexTermConnMonitorInitiatorInfoEvImpl.cxq();
				coachInitiatorEvents.addElement(new CalranexTermConnMonitorInitiatorInfoEvImpl(terminalConnection, cause, cause, 12, initiatorInfo, attributeInfo.transactionID));
				break;
			case 2:
				monitorAddress = this.I(attributeInfo.number, attributeInfo.partition, 0, "Monitoring");
				targetInfo = new CalranexMonitorTargetInfoImpl(monitorAddress, attributeInfo.deviceName, attributeInfo.callID, 1, attributeInfo.toneDirection);
				terminalConnection.setCalranexMonitorTargetInfo(targetInfo);
				EventVector monitorTargetEvents = this.cnh;
				CalranexTermConnMonitorTargetInfoEvImpl.cxq();
				monitorTargetEvents.addElement(new CalranexTermConnMonitorTargetInfoEvImpl(terminalConnection, cause, cause, 12, targetInfo, attributeInfo.transactionID));
				break;
			case 5:
				monitorAddress = this.I(attributeInfo.number, attributeInfo.partition, 0, "Coaching");
				targetInfo = new CalranexMonitorTargetInfoImpl(monitorAddress, attributeInfo.deviceName, attributeInfo.callID, 2, attributeInfo.toneDirection);
				terminalConnection.setCalranexMonitorTargetInfo(targetInfo);
				EventVector coachTargetEvents = this.cnh;
				CalranexTermConnMonitorTargetInfoEvImpl.cxq();
				coachTargetEvents.addElement(new CalranexTermConnMonitorTargetInfoEvImpl(terminalConnection, cause, cause, 12, targetInfo, attributeInfo.transactionID));
				break;
			case 3:
				AddressImpl recorderAddress = this.I(attributeInfo.number, attributeInfo.partition, 0);
				CalranexRecorderInfoImpl recorderInfo = new CalranexRecorderInfoImpl(recorderAddress, attributeInfo.deviceName, attributeInfo.callRecordingType);
				if (this.cnb.jtapiDebugTraceEnabled())
				{
					this.cnb.jtapiDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} creating CalranexTermConnRecordingTargetInfoEv with ").append(recorderAddress).append(" ").append(attributeInfo.deviceName).toString());
				}
				// The recorder info is stored on the terminal connection before its event is
				// queued, the same order the monitor cases use.
				terminalConnection.setCalranexRecorderInfo(recorderInfo);
				this.cnh.addElement(new CalranexTermConnRecordingTargetInfoEvImpl(terminalConnection, cause, cause, 12, recorderInfo));
				break;
			}
			this.getCCNCallInfo();
		}

		/// <summary>
		/// Turns a reported key-press into a DTMF event. Nothing happens if the device has no
		/// terminal, the terminal connection is missing, or isDtmfDetectionEnabled() is false (the trace calls this dtmf
		/// detection disabled).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void Z(AddressImpl address, com.calranex.cti.client.ICCNCall call, int digit)
		{
			TerminalImpl terminal = this.cnb.findTerminal(call.getDeviceName());
			if (terminal != null)
			{
				// Same key as elsewhere: device name followed by address name.
				TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
				if (terminalConnection != null)
				{
					if (terminalConnection.isDtmfDetectionEnabled())
					{
						if (this.cnb.jtapiDebugTraceEnabled())
						{
							this.cnb.jtapiDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} MediaTermConnDtmfEvImpl event.").toString());
						}
						// A fresh vector is used rather than cnh, and it is delivered directly
						// through getAvailableTerminal with 129.
						EventVector events = new EventVector();
						// 90 is only a default and is never used, because an unknown digit clears
						// supported and no event is built.
						int digitChar = 90;
						int supported = 1;
						// Maps codes 0–9 to '0'–'9', 10–13 to 'A'–'D', 14 to '*' and 15 to '#'.
						// For example, digit 12 gives 67, which casts to 'C'. Negative values and
						// values above 15 are traced and dropped.
						switch (digit)
						{
						case 0:
							digitChar = 48;
							break;
						case 1:
							digitChar = 49;
							break;
						case 2:
							digitChar = 50;
							break;
						case 3:
							digitChar = 51;
							break;
						case 4:
							digitChar = 52;
							break;
						case 5:
							digitChar = 53;
							break;
						case 6:
							digitChar = 54;
							break;
						case 7:
							digitChar = 55;
							break;
						case 8:
							digitChar = 56;
							break;
						case 9:
							digitChar = 57;
							break;
						case 10:
							digitChar = 65;
							break;
						case 11:
							digitChar = 66;
							break;
						case 12:
							digitChar = 67;
							break;
						case 13:
							digitChar = 68;
							break;
						case 15:
							digitChar = 35;
							break;
						case 14:
							digitChar = 42;
							break;
						default:
							if (this.cnb.jtapiDebugTraceEnabled())
							{
								this.cnb.jtapiDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} MediaTermConnDtmfEvImpl Unsupported digit = ").append(digit).toString());
							}
							supported = 0;
							break;
						}
						if (supported != 0)
						{
							// The event id 400 and the char are set here; the tag 12 matches the
							// other events in this file.
							events.addElement(new MediaTermConnDtmfEvImpl(terminalConnection, 400, (char)digitChar, 12));
							this.getAvailableTerminal(events, 129);
						}
					}
					else if (this.cnb.jtapiDebugTraceEnabled())
					{
						this.cnb.jtapiDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} skipping MediaTermConnDtmfEvImpl event because dtmfDetection is disabled").toString());
					}
				}
			}
		}

		/// <summary>
		/// Tone report, synchronized on this instance. Only indicator 121 produces an event; any
		/// other indicator is ignored silently.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void I(AddressImpl address, com.calranex.cti.client.ICCNCall call, int tone, int indicator, int toneValue)
		{
			if (indicator == 121)
			{
				// The tone event has id 510, cause 22 and 100, and carries both tone and
				// toneValue. Like DTMF, it goes out in its own vector rather than through cnh.
				int eventId = 510;
				int eventCause = 22;
				EventVector events = new EventVector();
				EventVector toneEvents = events;
				CalranexToneChangedEvImpl.ctx();
				toneEvents.addElement(new CalranexToneChangedEvImpl("CalranexToneChangedEv", this.cnc, 100, eventId, tone, toneValue, eventCause));
				this.getAvailableTerminal(events, 129);
			}
		}

		/// <summary>
		/// Party-info change. It first refreshes party data through elements() and the current
		/// calling and called terminals. It then either marks the change as handled, clears the
		/// call, resolves addresses and adjusts connections, or, when nothing has handled the
		/// change, goes down the transfer-manager path after the handled check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(AddressImpl address, com.calranex.cti.client.ICCNCall call, JTAPICallInfo callInfo, bool firstFlag, bool secondFlag, int addressType)
		{
			string callingParty = callInfo.getCallingParty();
			string callingPartyName = callInfo.getCallingPartyName();
			string calledParty = callInfo.getCalledParty();
			string calledPartyName = callInfo.getCalledPartyName();
			int reason = callInfo.getReason();
			int handled = 0;
			int cause = 100;
			// The bool result is kept as an int and later chooses which side gets addressType when
			// addresses are resolved.
			int partyFlag = this.I(address, call, callInfo) ? 1 : 0;
			int isDvoCall = 0;
			// elements() receives the calling and called partitions twice over, and it runs before
			// any early return, so party data is refreshed even for DVO and cleared calls.
			this.elements(callInfo, callInfo.getCallingParty(), callInfo.getCallingPartyName(), callInfo.getCalledParty(), callInfo.getCalledPartyName(), callInfo.getModifiedCallingParty(), callInfo.getModifiedCalledParty(), address, addressType, callInfo.getCallingPartyPartition(), callInfo.getCalledPartyPartition(), callInfo.getCallingPartyPartition(), callInfo.getCalledPartyPartition(), callInfo.getGlobalizedCallingParty(), partyFlag != 0);
			this.cnc.m_currentCallingTerminal = this.cnb.findExisting(call.getCurrentCallingDeviceName());
			this.cnc.m_currentCalledTerminal = this.cnb.findExisting(call.getCurrentCalledDeviceName());
			// A DVO call is CTI type 8192 with a null or blank calling party, the same test the
			// new-call handler uses.
			if (call != null && callInfo != null && call.getCtiCallType() == 8192 && (callInfo.getCallingParty() == null || java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(callInfo.getCallingParty()), "")))
			{
				if (this.cnb.jtapiImplDebugTraceEnabled())
				{
					this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("CallPartyInfoChanged: {Address:").append(address.toPrintString()).append(" Call:").append(this.cnc).append("} This is a DVO call, do not create extra external connection").toString());
				}
				isDvoCall = 1;
			}
			// && binds tighter than ||, so a DVO call is always handled. A name match through
			// callState counts only when reason is not 14.
			if (isDvoCall != 0 || (this.callState(callingPartyName) || this.callState(calledPartyName)) && reason != 14)
			{
				handled = 1;
			}
			else
			{
				// With reason 9 on a conference call, the conference flag is cleared and every
				// party info on every connection loses its bridge participant id.
				if (this.cnc != null && this.cnc.isConference() && 9 == reason)
				{
					this.cnc.setConference(false);
					javax.telephony.Connection[] connections = this.cnc.getConnections();
					for (int connectionIndex = 0; connections != null && connectionIndex < connections.Length; connectionIndex++)
					{
						com.calranex.jtapi.extensions.CalranexPartyInfo[] partyInfos = ((ConnectionImpl)connections[connectionIndex]).getPartyInfo();
						for (int partyIndex = 0; partyIndex < partyInfos.Length; partyIndex++)
						{
							((CalranexPartyInfoImpl)partyInfos[partyIndex]).setBridgeParticipantID(null);
						}
					}
				}
				// Reasons 10, 15 and 16 go to callCleared and return at once, skipping the handled
				// check. Only 16 also queues a call-info-changed event.
				if (10 == reason || 16 == reason || 15 == reason)
				{
					this.callCleared(call, callingParty, callingPartyName, calledParty, calledPartyName, reason, callInfo, partyFlag != 0, addressType);
					if (16 == reason)
					{
						EventVector clearedEvents = this.cnh;
						CalranexCallInfoChangedEvImpl.ctx();
						clearedEvents.addElement(new CalranexCallInfoChangedEvImpl(this.cnc, address.getTerminal(call.getLine()), address, 100, this.getCallSecurityStatus(reason)));
						this.getCCNCallInfo();
					}
					return;
				}
				// A call is treated as parked when either name starts with "Park Number:(" and
				// reason is 2 or 24.
				bool parkedCall = (java.lang.String.instancehelper_startsWith(callingPartyName, "Park Number:(") || java.lang.String.instancehelper_startsWith(calledPartyName, "Park Number:(")) && (reason == 2 || reason == 24);
				// With reason 2 the left part reduces to cnk being non-null with no hunt
				// connections. The right part needs state 4 or 5 and a reason other than 11. For
				// example, reason 2 with a transfer manager and no hunt connections enters here
				// but keeps handled at 0, so control reaches the transfer path below.
				if (!parkedCall && reason != 29 && reason != 28 && (reason == 2 && ((reason != 2 || (object)this.cnk != null) && (reason != 2 || (object)this.cnk == null || this.cnc.getHuntConnections() == null)) || (call.getState() == 5 || call.getState() == 4) && reason != 11))
				{
					if (reason != 2)
					{
						handled = 1;
					}
				}
				else
				{
					// The else branch maps reason to a call-control cause and resolves every party
					// address.
					cause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
					AddressImpl callingHuntMember = null;
					AddressImpl calledHuntMember = null;
					AddressImpl callingAddress;
					AddressImpl calledAddress;
					// Pattern usage 4 uses the two-argument resolution and usage 3 forces 1.
					// Otherwise addressType goes to the called side when partyFlag is set and to
					// the calling side when it is not; the opposite side gets 1.
					if (partyFlag != 0)
					{
						if (callInfo.getCCNCallInfo().getCgpnPatternUsage() != 4)
						{
							callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition(), 1, callingPartyName);
						}
						else
						{
							callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition());
						}
						if (callInfo.getCCNCallInfo().getCdpnPatternUsage() != 4)
						{
							if (callInfo.getCCNCallInfo().getCdpnPatternUsage() == 3)
							{
								calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition(), 1, calledPartyName);
							}
							else
							{
								calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition(), addressType, calledPartyName);
							}
						}
						else
						{
							calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition());
						}
					}
					else
					{
						if (callInfo.getCCNCallInfo().getCgpnPatternUsage() != 4)
						{
							if (callInfo.getCCNCallInfo().getCgpnPatternUsage() == 3)
							{
								callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition(), 1, callingPartyName);
							}
							else
							{
								callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition(), addressType, callingPartyName);
							}
						}
						else
						{
							callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition());
						}
						if (callInfo.getCCNCallInfo().getCdpnPatternUsage() != 4)
						{
							calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition(), 1, calledPartyName);
						}
						else
						{
							calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition());
						}
					}
					// Hunt-member addresses are resolved, with 1, only when the member DN is
					// non-empty; otherwise they stay null.
					if (callInfo.getCCNCallInfo().getCdpnHuntMemberDN() != null && java.lang.String.instancehelper_length(callInfo.getCCNCallInfo().getCdpnHuntMemberDN()) > 0)
					{
						calledHuntMember = this.I(callInfo.getCCNCallInfo().getCdpnHuntMemberDN(), callInfo.getCCNCallInfo().getCdpnHuntMemberPartition(), 1, calledPartyName);
					}
					if (callInfo.getCCNCallInfo().getCgpnHuntMemberDN() != null && java.lang.String.instancehelper_length(callInfo.getCCNCallInfo().getCgpnHuntMemberDN()) > 0)
					{
						callingHuntMember = this.I(callInfo.getCCNCallInfo().getCgpnHuntMemberDN(), callInfo.getCCNCallInfo().getCgpnHuntMemberPartition(), 1, callingPartyName);
					}
					AddressImpl otherParty;
					string otherPartyName;
					int otherPartyPi;
					int otherPartyNamePi;
					// The remote party is whichever side this address is not. For example, when
					// address equals callingAddress, the called side is chosen along with its
					// presentation flags.
					if (java.lang.Object.instancehelper_equals(address, callingAddress))
					{
						otherParty = calledAddress;
						otherPartyName = calledPartyName;
						otherPartyPi = callInfo.getCalledPartyPi() ? 1 : 0;
						otherPartyNamePi = callInfo.getCalledPartyNamePi() ? 1 : 0;
					}
					else
					{
						otherParty = callingAddress;
						otherPartyName = callingPartyName;
						otherPartyPi = callInfo.getCallingPartyPi() ? 1 : 0;
						otherPartyNamePi = callInfo.getCallingPartyNamePi() ? 1 : 0;
					}
					AddressImpl[] callAddresses = this.cnc.getConnectedAddresses();
					AddressImpl remainingHuntAddress = null;
					AddressImpl remainingAddress = null;
					// When hunt lists are enabled, the first of calling, called, calling hunt
					// member and called hunt member that has no connection on cnc replaces the
					// choice above.
					if (this.cnb.getJTAPIProperties().getHuntListEnabled())
					{
						if (this.cnc.getConnection(callingAddress) == null)
						{
							otherParty = callingAddress;
							otherPartyName = callingPartyName;
							otherPartyPi = callInfo.getCallingPartyPi() ? 1 : 0;
							otherPartyNamePi = callInfo.getCallingPartyNamePi() ? 1 : 0;
						}
						else if (this.cnc.getConnection(calledAddress) == null)
						{
							otherParty = calledAddress;
							otherPartyName = calledPartyName;
							otherPartyPi = callInfo.getCalledPartyPi() ? 1 : 0;
							otherPartyNamePi = callInfo.getCalledPartyNamePi() ? 1 : 0;
						}
						else if ((object)callingHuntMember != null && this.cnc.getConnection(callingHuntMember) == null)
						{
							otherParty = callingHuntMember;
							otherPartyName = callingPartyName;
							otherPartyPi = callInfo.getCallingPartyPi() ? 1 : 0;
							otherPartyNamePi = callInfo.getCallingPartyNamePi() ? 1 : 0;
						}
						else if ((object)calledHuntMember != null && this.cnc.getConnection(calledHuntMember) == null)
						{
							otherParty = calledHuntMember;
							otherPartyName = calledPartyName;
							otherPartyPi = callInfo.getCalledPartyPi() ? 1 : 0;
							otherPartyNamePi = callInfo.getCalledPartyNamePi() ? 1 : 0;
						}
					}
					// Every other address left on the call that is neither marked by isPartyInfoUpdatable() nor one
					// of the four parties above is collected. Type 6 goes to remainingHuntAddress,
					// the rest to remainingAddress. The last match of each kind wins.
					if (callAddresses != null)
					{
						for (int addressIndex = 0; addressIndex < callAddresses.Length; addressIndex++)
						{
							if (!java.lang.Object.instancehelper_equals(callAddresses[addressIndex], callingAddress) && !java.lang.Object.instancehelper_equals(callAddresses[addressIndex], calledAddress) && !java.lang.Object.instancehelper_equals(callAddresses[addressIndex], callingHuntMember) && !java.lang.Object.instancehelper_equals(callAddresses[addressIndex], calledHuntMember) && !callAddresses[addressIndex].isPartyInfoUpdatable())
							{
								if (callAddresses[addressIndex] != null && callAddresses[addressIndex].getType() == 6)
								{
									remainingHuntAddress = callAddresses[addressIndex];
								}
								else
								{
									remainingAddress = callAddresses[addressIndex];
								}
							}
						}
					}
					// The property fixes the order: getCalledPartyPi runs on the leftover
					// addresses either before or after bridgeParticipantID.
					if (this.cnb.getJTAPIProperties().getDiscConnBeforeCreatingInCPIC())
					{
						this.getCalledPartyPi(remainingHuntAddress, remainingAddress, call, reason, cause);
						this.bridgeParticipantID(address, call, callInfo, addressType, callingParty, callingPartyName, calledParty, calledPartyName, reason, cause, callingAddress, calledAddress, otherParty, otherPartyName, otherPartyPi != 0, otherPartyNamePi != 0, remainingAddress);
					}
					else
					{
						this.bridgeParticipantID(address, call, callInfo, addressType, callingParty, callingPartyName, calledParty, calledPartyName, reason, cause, callingAddress, calledAddress, otherParty, otherPartyName, otherPartyPi != 0, otherPartyNamePi != 0, remainingAddress);
						this.getCalledPartyPi(remainingHuntAddress, remainingAddress, call, reason, cause);
					}
					handled = 1;
					// Reasons 11 and 29 also queue a call-info-changed event after the connections
					// are adjusted.
					if (11 == reason || 29 == reason)
					{
						EventVector changedEvents = this.cnh;
						CalranexCallInfoChangedEvImpl.ctx();
						changedEvents.addElement(new CalranexCallInfoChangedEvImpl(this.cnc, address.getTerminal(call.getLine()), address, 100, this.getCallSecurityStatus(reason)));
						this.getCCNCallInfo();
					}
				}
			}
			// Only a change that nothing above has handled continues to the transfer path.
			if (handled != 0)
			{
				return;
			}
			AddressImpl transferController;
			// This path needs a transfer manager and no hunt connections; otherwise it traces an
			// error and returns.
			if ((object)this.cnk != null && this.cnc.getHuntConnections() == null)
			{
				transferController = this.cnk.getTransferControllerAddress();
				// Legs whose id matches the manager's final or consult call id are skipped.
				if (call.getCallID().equals(this.cnk.finalCallID) || call.getCallID().equals(this.cnk.consultCallID))
				{
					return;
				}
				if (this.cnk.getCallPtyInfoChg())
				{
					return;
				}
				// Once this flag is set, any later pass with the same manager returns at the check
				// above while the flag stays true.
				this.cnk.setCallPtyInfoChg(true);
			}
			else
			{
				if (this.cnb.jtapiImplDebugTraceEnabled())
				{
					this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} ERROR: Transfer manager is null").toString());
				}
				return;
			}
			// An extra connection is added only when a controller address exists and isPartyInfoUpdatable() is false
			// for it.
			if ((object)transferController != null && !transferController.isPartyInfoUpdatable())
			{
				this.addConnection(null, 1, call, 1, 100, 31, 212, reason);
			}
			AddressImpl calledTarget;
			AddressImpl callingTarget;
			// The target addresses are resolved again. With hunt lists enabled the rules follow
			// the earlier block, except that with partyFlag set the called side has no usage-3
			// case. Without hunt lists only partyFlag matters, and it decides which side gets
			// addressType.
			if (this.cnb.getJTAPIProperties().getHuntListEnabled())
			{
				if (partyFlag != 0)
				{
					if (callInfo.getCCNCallInfo().getCgpnPatternUsage() != 4)
					{
						callingTarget = this.I(callingParty, callInfo.getCallingPartyPartition(), 1, callingPartyName);
					}
					else
					{
						callingTarget = this.I(callingParty, callInfo.getCallingPartyPartition());
					}
					if (callInfo.getCCNCallInfo().getCdpnPatternUsage() != 4)
					{
						calledTarget = this.I(calledParty, callInfo.getCalledPartyPartition(), addressType, calledPartyName);
					}
					else
					{
						calledTarget = this.I(calledParty, callInfo.getCalledPartyPartition());
					}
				}
				else
				{
					if (callInfo.getCCNCallInfo().getCgpnPatternUsage() != 4)
					{
						if (callInfo.getCCNCallInfo().getCgpnPatternUsage() == 3)
						{
							callingTarget = this.I(callingParty, callInfo.getCallingPartyPartition(), 1, callingPartyName);
						}
						else
						{
							callingTarget = this.I(callingParty, callInfo.getCallingPartyPartition(), addressType, callingPartyName);
						}
					}
					else
					{
						callingTarget = this.I(callingParty, callInfo.getCallingPartyPartition());
					}
					if (callInfo.getCCNCallInfo().getCdpnPatternUsage() != 4)
					{
						calledTarget = this.I(calledParty, callInfo.getCalledPartyPartition(), 1, calledPartyName);
					}
					else
					{
						calledTarget = this.I(calledParty, callInfo.getCalledPartyPartition());
					}
				}
			}
			else
			{
				if (partyFlag != 0)
				{
					calledTarget = this.I(calledParty, callInfo.getCalledPartyPartition(), addressType, calledPartyName);
				}
				else
				{
					calledTarget = this.I(calledParty, callInfo.getCalledPartyPartition(), 1, calledPartyName);
				}
				if (partyFlag != 0)
				{
					callingTarget = this.I(callingParty, callInfo.getCallingPartyPartition(), 1, callingPartyName);
				}
				else
				{
					callingTarget = this.I(callingParty, callInfo.getCallingPartyPartition(), addressType, callingPartyName);
				}
			}
			// A called connection is created only when the target is not party-info updatable. If
			// it is a hunt address (type 6) with a member DN, the member connection is found or,
			// when missing and not updatable, created and added. The two are then linked to each
			// other.
			if (!calledTarget.isPartyInfoUpdatable())
			{
				ConnectionImpl calledConnection = this.newConnection(call, calledTarget, 2, callInfo, JTAPIMapper.mapCallControlCause(call.getState()), (CallImpl)null, (com.calranex.jtapi.extensions.CalranexPartyInfo)null, (com.calranex.cti.client.CCNCallID)null);
				if ((object)calledConnection != null && ((com.calranex.jtapi.extensions.CalranexAddress)calledConnection.getAddress()).getType() == 6 && callInfo.getCCNCallInfo().getCdpnHuntMemberDN() != null && java.lang.String.instancehelper_length(callInfo.getCCNCallInfo().getCdpnHuntMemberDN()) > 0)
				{
					AddressImpl calledMemberAddress = this.I(callInfo.getCCNCallInfo().getCdpnHuntMemberDN(), callInfo.getCCNCallInfo().getCdpnHuntMemberPartition(), 1);
					ConnectionImpl calledMemberConnection = (ConnectionImpl)this.cnc.getConnection(calledMemberAddress);
					if ((object)calledMemberConnection == null && !calledMemberAddress.isPartyInfoUpdatable())
					{
						calledMemberConnection = this.I(call, calledMemberAddress, (string)null, 100, 212, 0, reason, false, callInfo.getCalledPartyPi(), callInfo.getCallingPartyPi(), (com.calranex.jtapi.extensions.CalranexPartyInfo)null, (com.calranex.cti.client.CCNCallID)null);
						this.addConnection(calledMemberAddress, 1, call, 8, 100, 31, cause, reason);
					}
					if ((object)calledMemberConnection != null)
					{
						((CalranexHuntConnectionImpl)calledConnection).addAgentConn(calledMemberConnection);
						calledMemberConnection.setCalranexHuntConnection((com.calranex.jtapi.extensions.CalranexHuntConnection)calledConnection);
					}
				}
			}
			// The calling side is handled like the called side, except that an existing member
			// connection is only linked and a missing one is never created.
			if (!callingTarget.isPartyInfoUpdatable())
			{
				ConnectionImpl callingConnection = this.newConnection(call, callingTarget, 2, callInfo, JTAPIMapper.mapCallControlCause(call.getState()), (CallImpl)null, (com.calranex.jtapi.extensions.CalranexPartyInfo)null, (com.calranex.cti.client.CCNCallID)null);
				if ((object)callingConnection != null && ((com.calranex.jtapi.extensions.CalranexAddress)callingConnection.getAddress()).getType() == 6 && callInfo.getCCNCallInfo().getCgpnHuntMemberDN() != null && java.lang.String.instancehelper_length(callInfo.getCCNCallInfo().getCgpnHuntMemberDN()) > 0)
				{
					AddressImpl callingMemberAddress = this.I(callInfo.getCCNCallInfo().getCgpnHuntMemberDN(), callInfo.getCCNCallInfo().getCgpnHuntMemberPartition(), 1);
					ConnectionImpl callingMemberConnection = (ConnectionImpl)this.cnc.getConnection(callingMemberAddress);
					if ((object)callingMemberConnection != null)
					{
						((CalranexHuntConnectionImpl)callingConnection).addAgentConn(callingMemberConnection);
						callingMemberConnection.setCalranexHuntConnection((com.calranex.jtapi.extensions.CalranexHuntConnection)callingConnection);
					}
				}
			}
		}

		/// <summary>
		/// Privacy change. If a terminal connection is found, it sets the active call leg, queues a
		/// privacy event and then updates the connection state through contains(). getCCNCallInfo
		/// runs even when no terminal connection is found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(AddressImpl address, com.calranex.cti.client.ICCNCall call, string firstParty, string firstPartyName, string secondParty, string secondPartyName, int reason, bool firstFlag, bool secondFlag, bool thirdFlag, bool fourthFlag, string firstPartition, string secondPartition, int firstValue, int secondValue, string firstText, string secondText, string thirdText)
		{
			TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.@get(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			ConnectionImpl connection = (ConnectionImpl)this.cne.@get(address);
			if (terminalConnection != null)
			{
				terminalConnection.setActiveCallLeg(call);
				EventVector events = this.cnh;
				CalranexTermConnPrivacyChangedEvImpl.cxq();
				events.addElement(new CalranexTermConnPrivacyChangedEvImpl(terminalConnection, 100, 100, this.getCallSecurityStatus(reason)));
				int presentable = call.getCallInfo().getCallPresentable() ? 1 : 0;
				// Privacy on or a non-presentable call gives 101. In state 10, a remote in-use leg
				// gives 101; otherwise clearWaitingSemaphores with 67 runs first and then 99. Any
				// other state gives 100.
				if (call.isPrivacyOn() || presentable == 0)
				{
					this.contains(address, call, 101, 100, 0, ctiDebugTrace(0), connection, terminalConnection, reason);
				}
				else if (call.getState() == 10)
				{
					if (call.isRemoteInUse())
					{
						this.contains(address, call, 101, 100, 0, ctiDebugTrace(0), connection, terminalConnection, reason);
					}
					else
					{
						this.clearWaitingSemaphores(address, call, 67, 100, 0, connection, terminalConnection, reason);
						this.contains(address, call, 99, 100, 0, ctiDebugTrace(0), connection, terminalConnection, reason);
					}
				}
				else
				{
					this.contains(address, call, 100, 100, 0, ctiDebugTrace(0), connection, terminalConnection, reason);
				}
			}
			this.getCCNCallInfo();
		}

		/// <summary>
		/// The provider, used here for trace switches, terminal lookup and JTAPI properties.
		/// </summary>
		internal ProviderImpl cnb;
		/// <summary>
		/// The call that every event built here refers to.
		/// </summary>
		internal CallImpl cnc;
		[Modifiers(Modifiers.Final)]
		internal bool cnd;
		/// <summary>
		/// Maps an AddressImpl to its ConnectionImpl, as read by the privacy handler.
		/// </summary>
		internal java.util.Hashtable cne;
		internal java.util.Hashtable cnf;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Hashtable cng;
		/// <summary>
		/// Shared queue. Each handler here that adds to it calls getCCNCallInfo afterwards.
		/// </summary>
		internal EventVector cnh;
		/// <summary>
		/// Set to 130 by the new-call handler when cnn is false.
		/// </summary>
		internal int cni;
		internal bool cnj;
		/// <summary>
		/// Transfer manager read by the party-info path. When it is null, that path stops after
		/// tracing an error.
		/// </summary>
		internal TransferManager cnk;
		internal bool B;
		internal bool cnl;
		internal ConferenceManager cnm;
		internal bool cnn;
		internal bool cno;
		internal CallFactory cnp;
		internal int D;
		internal bool cnq;
		/// <summary>
		/// Reset to null together with cns after each makeup state change.
		/// </summary>
		internal AddressImpl[] cnr;
		internal int[] cns;
	}
}
