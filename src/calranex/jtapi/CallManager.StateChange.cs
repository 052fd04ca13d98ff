/*
 * Turns one reported call-state change for an address into updates on the matching connection,
 * terminal connection and call, switching on the numeric callState. Each state passes fixed
 * numeric codes to charAt and clearPartyInfoWithNullCi for the connection, to
 * clearWaitingSemaphores and contains for the terminal connection, and event numbers to
 * addConnection for the call. Several states also create connections for remote, redirected or
 * hunt-member parties, building party info from the calling or called DN info. The idle state
 * works out whether the external side is dropped, using forwarding state kept on cnc and the
 * transfer and conference managers. State shared across calls lives in the partial class's fields
 * (cnc, cnb, cne, cng and others) and in cnc's condition objects, which some states set or
 * interrupt.
 */
using System;
using java = global::java;

namespace com.calranex.jtapi
{
	public sealed partial class CallManager : global::java.lang.Object
	{
		/// <summary>
		/// Handles one state change for one address in the call held by cnc. address, callInfo and
		/// call are dereferenced before the switch, and most states also use the connection found
		/// in cne without a null check, so callers must pass a known address. The cause,
		/// callControlCause, eventCause and reason values are forwarded unchanged to every helper,
		/// except where the idle and connected states rewrite them as their comments note.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private void INITIAL_CAUSE(global::com.calranex.cti.client.ICCNCall call, int callState, int cause, global::com.calranex.jtapi.AddressImpl address, int callControlCause, int eventCause, string forwardParty, int reason, global::com.calranex.jtapi.JTAPICallInfo callInfo, int callQualifier)
		{
			// Both parties are read from cnc before any state runs. calledAddress may be filled in
			// later by deviceName in the proceeding and ringback states.
			global::com.calranex.jtapi.AddressImpl calledAddress = (global::com.calranex.jtapi.AddressImpl)cnc.getCalledAddress();
			global::com.calranex.jtapi.AddressImpl callingAddress = (global::com.calranex.jtapi.AddressImpl)cnc.getCallingAddress();
			// cne is looked up with the address object itself. This result is the connection that
			// every charAt and clearPartyInfoWithNullCi call below receives.
			global::com.calranex.jtapi.ConnectionImpl connection = (global::com.calranex.jtapi.ConnectionImpl)cne.get(address);
			// The terminal-connection key is the device name followed directly by the address
			// name, with no separator. Device "SEP01" and address "1000" give the key "SEP011000".
			global::com.calranex.jtapi.TerminalConnectionImpl terminalConnection = (global::com.calranex.jtapi.TerminalConnectionImpl)cng.get(new global::java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
			// addressType is computed once here and passed to every charAt call, so it is fixed
			// for the whole handler.
			int addressType = I(callInfo, address);
			// The qualifier is stored before the switch, so it is recorded even when a state
			// returns early or breaks without doing anything.
			cnc.m_CallSecurityStatus = callQualifier;
			// The address is cast to IntraProviderAddress for this call, so an address that does
			// not implement it fails here with an InvalidCastException before any state is
			// handled.
			getCallInfo((global::com.calranex.jtapi.IntraProviderAddress)address, connection, terminalConnection, call);
			// calledSide chooses the Cdpn or Cgpn hunt fields and the redirect lookup in the
			// connected state, and it is passed on to elements in the proceeding state.
			bool calledSide = I(address, call, callInfo);
			// A callState with no case below does nothing beyond the setup above.
			switch (callState)
			{
			// State 2, which the trace text calls offering.
			case 2:
				// existing(callInfo) runs only when cnc has no last redirected address recorded.
				if (cnc.getLastRedirectedAddress() == null)
				{
					existing(callInfo);
				}
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling STATE_OFFERING for ").append(address.toPrintString()).toString());
				}
				// An offering for a connection already at code 50 on the same call ID counts as a
				// repeat, so the handler stops before any code or event is sent.
				if (connection.getState() == 50 && connection.getActiveCall().getCallID().equals(call.getCallID()))
				{
					break;
				}
				// Offering sends code 49 to charAt and 81 to clearPartyInfoWithNullCi.
				charAt(call, address, addressType, 49, callControlCause, cause, connection, reason);
				if (reason == 6)
				{
					string originalParty = callInfo.getOriginalParty();
					string calledPartyPartition = callInfo.getCalledPartyPartition();
					I(originalParty, calledPartyPartition, 0);
				}
				clearPartyInfoWithNullCi(call, address, 81, callControlCause, cause, eventCause, connection, reason);
				// Offering sends terminal codes 69 and 103 only when a terminal connection was
				// found under the device-plus-address key.
				if (terminalConnection != null)
				{
					clearWaitingSemaphores(address, call, 69, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 103, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				if (callingAddress != null)
				{
					// Destination type 3 raises event 15. Event 9 is raised only for a calling
					// address that fails isPartyInfoUpdatable(), or for destination type 2.
					if (call.getDestinationType() == 3)
					{
						addConnection(null, 1, call, 15, callControlCause, cause, eventCause, reason);
					}
					else if (!callingAddress.isPartyInfoUpdatable() || call.getDestinationType() == 2)
					{
						addConnection(null, 1, call, 9, callControlCause, cause, eventCause, reason);
					}
				}
				// With reason 3 or cause 200, a redirecting address held in cnc.cmd gets an event
				// 1 as well, unless its isPartyInfoUpdatable() check holds.
				if (reason == 3 || cause == 200)
				{
					if (cnc.m_lastRedirectedAddress != null && !((global::com.calranex.jtapi.AddressImpl)cnc.m_lastRedirectedAddress).isPartyInfoUpdatable())
					{
						addConnection((global::com.calranex.jtapi.AddressImpl)cnc.m_lastRedirectedAddress, 1, call, 1, callControlCause, cause, eventCause, reason);
					}
				}
				break;
			// State 3, which the trace text calls accepted. It sends connection codes 50 and 83.
			case 3:
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling STATE_ACCEPTED for ").append(address.toPrintString()).toString());
				}
				charAt(call, address, addressType, 50, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 83, callControlCause, cause, eventCause, connection, reason);
				// This choice repeats in most later states. When the remote side is in use or the
				// call is not presentable, code 66 goes out, followed by 101 if privacy is on, the
				// select status is 2 or the call is not presentable, and 100 otherwise. A call
				// that is not presentable therefore always gets 101. Example: remote in use,
				// privacy off, select status 1, presentable gives 66 then 100.
				if (call.isRemoteInUse() || !callInfo.getCallPresentable())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					if (call.isPrivacyOn() || call.getCallSelectStatus() == 2 || !callInfo.getCallPresentable())
					{
						contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
					else
					{
						contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
				}
				else
				{
					// When the call is local and presentable, accepted sends 65 and 97. The
					// connected-like states below send 67 and 98 in this spot instead.
					clearWaitingSemaphores(address, call, 65, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 97, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				// Call-level event: destination type 3 raises event 15. Otherwise
				// getCalledPartyName handles it when both cnr and cns are set, and event 6 is the
				// fallback.
				if (call.getDestinationType() == 3)
				{
					addConnection(null, 1, call, 15, callControlCause, cause, eventCause, reason);
				}
				else if (cnr != null && cns != null)
				{
					getCalledPartyName(call, callControlCause, cause, eventCause, reason);
				}
				else
				{
					addConnection(null, 1, call, 6, callControlCause, cause, eventCause, reason);
				}
				break;
			// State 16 reuses the connected codes 51 and 88. The terminal codes are fixed at 66
			// and 100, with no remote-in-use or presentability test and no call-level event.
			case 16:
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 88, callControlCause, cause, eventCause, connection, reason);
				clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
				contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				break;
			// State 8, which the trace text calls connected.
			case 8:
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling CONNECTED for ").append(address.toPrintString()).toString());
				}
				// The pair 51 and 88 is shared with states 16, 4, 9, 10, 6, 17 and 18.
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 88, callControlCause, cause, eventCause, connection, reason);
				if (call.isRemoteInUse() || !callInfo.getCallPresentable())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					if (call.isPrivacyOn() || call.getCallSelectStatus() == 2 || !callInfo.getCallPresentable())
					{
						contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
					else
					{
						contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 98, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				// Party info on this connection is refreshed only for calls that are not remote in
				// use.
				if (!call.isRemoteInUse())
				{
					global::com.calranex.jtapi.CalranexUrlInfoImpl urlInfo = null;
					string callingParty = callInfo.getCallingParty();
					global::com.calranex.cti.client.ICCNCallInfo ccnCallInfo = callInfo.getCCNCallInfo();
					global::com.calranex.jtapi.CalranexPartyInfoImpl partyInfo;
					// The calling-side DN info is used when this address's name equals the calling
					// party and getCallSelectStatus accepts the two partitions. Any other address
					// gets the called-side DN info.
					if (address.getName().Equals(callingParty) && getCallSelectStatus(address.getPartition(), ccnCallInfo.getCallingPartyDnInfo().getPartition()))
					{
						// A URL info object is built only when the DN info carries an
						// unModifiedsipUrl. Otherwise null goes into the party info.
						if (ccnCallInfo != null && ccnCallInfo.getCallingPartyDnInfo() != null && ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
						{
							urlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, ccnCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
						}
						partyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(urlInfo, address, callInfo.getCallingPartyName(), callInfo.getCurrentCallingPartyUnicodeDisplayName(), callInfo.getCurrentCallingPartyUnicodeDisplayNamelocale(), callInfo.getCallingPartyPi(), callInfo.getCallingPartyNamePi(), ccnCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), ccnCallInfo.getCallingPartyDnInfo().getNumberType());
					}
					else
					{
						if (ccnCallInfo != null && ccnCallInfo.getCalledPartyDnInfo() != null && ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
						{
							urlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, ccnCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
						}
						partyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(urlInfo, address, callInfo.getCalledPartyName(), callInfo.getCurrentCalledPartyUnicodeDisplayName(), callInfo.getCurrentCalledPartyUnicodeDisplayNamelocale(), callInfo.getCalledPartyPi(), callInfo.getCalledPartyNamePi(), ccnCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), ccnCallInfo.getCalledPartyDnInfo().getNumberType());
					}
					// The party info is applied together with the call ID, tying the update to
					// this call.
					connection.updatePartyInfo(partyInfo, call.getCallID());
				}
				// These called-party values are read once here. They feed the hunt-member and
				// redirect connections created below.
				string calledParty = callInfo.getCalledParty();
				string calledPartyName = callInfo.getCalledPartyName();
				bool calledPartyPi = callInfo.getCalledPartyPi();
				bool calledPartyNamePi = callInfo.getCalledPartyNamePi();
				string calledPartyPartition = callInfo.getCalledPartyPartition();
				string huntMemberDn;
				string huntMemberPartition;
				int patternUsage;
				bool huntMemberPi;
				bool huntMemberNamePi;
				// On the called side the Cdpn hunt fields and called-party PI flags are used, and
				// on the other side the Cgpn fields and calling-party flags. The name getter
				// results in both branches are discarded.
				if (calledSide)
				{
					huntMemberDn = callInfo.getCCNCallInfo().getCdpnHuntMemberDN();
					huntMemberPartition = callInfo.getCCNCallInfo().getCdpnHuntMemberPartition();
					patternUsage = callInfo.getCCNCallInfo().getCdpnPatternUsage();
					callInfo.getCalledPartyName();
					huntMemberPi = callInfo.getCalledPartyPi();
					huntMemberNamePi = callInfo.getCalledPartyNamePi();
				}
				else
				{
					huntMemberDn = callInfo.getCCNCallInfo().getCgpnHuntMemberDN();
					huntMemberPartition = callInfo.getCCNCallInfo().getCgpnHuntMemberPartition();
					patternUsage = callInfo.getCCNCallInfo().getCgpnPatternUsage();
					callInfo.getCallingPartyName();
					huntMemberPi = callInfo.getCallingPartyPi();
					huntMemberNamePi = callInfo.getCallingPartyNamePi();
				}
				// A hunt-member connection is added only for pattern usage 4 with hunt lists
				// enabled, and only when the member address fails isPartyInfoUpdatable() and has no connection in
				// this call yet. This keeps a repeated connected event from adding the member
				// twice.
				if (patternUsage == 4 && cnb.getJTAPIProperties().getHuntListEnabled())
				{
					global::com.calranex.jtapi.AddressImpl huntMemberAddress = I(huntMemberDn, huntMemberPartition, 1);
					if (huntMemberAddress != null && !huntMemberAddress.isPartyInfoUpdatable())
					{
						// Both lookups must come back empty, addElement on the member address and
						// cnc.getConnection, before a new member connection is made.
						global::com.calranex.jtapi.ConnectionImpl huntMemberConnection = addElement(huntMemberAddress);
						global::javax.telephony.Connection activeConnection = cnc.getConnection(huntMemberAddress);
						if (huntMemberConnection == null && activeConnection == null)
						{
							global::com.calranex.cti.client.ICCNCallInfo huntCallInfo = callInfo.getCCNCallInfo();
							global::com.calranex.jtapi.CalranexUrlInfoImpl huntUrlInfo = null;
							string huntCallingParty = callInfo.getCallingParty();
							global::com.calranex.jtapi.CalranexPartyInfoImpl huntPartyInfo;
							if (address.getName().Equals(huntCallingParty) && getCallSelectStatus(address.getPartition(), huntCallInfo.getCallingPartyDnInfo().getPartition()))
							{
								if (huntCallInfo != null && huntCallInfo.getCallingPartyDnInfo() != null && huntCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
								{
									huntUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(huntCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, huntCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, huntCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, huntCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, huntCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
								}
								// Unlike the refresh above, the hunt member's party info takes its
								// address, names and PI flags from cnc's current calling or called
								// fields. Only the voicemail box, number type and URL come from
								// the DN info.
								huntPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(huntUrlInfo, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), huntCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), huntCallInfo.getCallingPartyDnInfo().getNumberType());
							}
							else
							{
								if (huntCallInfo != null && huntCallInfo.getCalledPartyDnInfo() != null && huntCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
								{
									huntUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(huntCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, huntCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, huntCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, huntCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, huntCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
								}
								huntPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(huntUrlInfo, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), huntCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), huntCallInfo.getCalledPartyDnInfo().getNumberType());
							}
							// The member connection is created with calledPartyName even on the
							// calling side, code 99 and the hunt member's own PI flags. The result
							// may be null.
							global::com.calranex.jtapi.ConnectionImpl huntConnection = I(call, huntMemberAddress, calledPartyName, callControlCause, cause, 0, 99, false, huntMemberPi, huntMemberNamePi, huntPartyInfo, null);
							// When Z(call) yields a hunt connection, the new agent connection is
							// added to it, and the agent points back to it when the agent is
							// non-null.
							global::com.calranex.jtapi.CalranexHuntConnectionImpl calranexHuntConnection = (global::com.calranex.jtapi.CalranexHuntConnectionImpl)Z(call);
							if (calranexHuntConnection != null)
							{
								calranexHuntConnection.addAgentConn(huntConnection);
							}
							if (huntConnection != null)
							{
								huntConnection.setCalranexHuntConnection(calranexHuntConnection);
							}
							// Event 8 is raised with the hunt member address once a member
							// connection has been attempted.
							addConnection(huntMemberAddress, 1, call, 8, callControlCause, cause, eventCause, reason);
						}
					}
				}
				global::com.calranex.jtapi.AddressImpl currentCalledAddress = (global::com.calranex.jtapi.AddressImpl)cnc.getCurrentCalledAddress();
				global::com.calranex.jtapi.AddressImpl redirectAddress = null;
				// Redirect detection runs only when the reported called party is non-empty, all
				// three flag checks are false, cnc has a current called address, and the two
				// differ by name or by partition. Example: called party "2001" against current
				// called "2000" enters; "2000" in a matching partition does not.
				if (calledParty != null && calledParty.Length > 0 && !getCallCtlCauseFromReason() && !getCallControlState() && !inConference() && currentCalledAddress != null && !(calledParty.Equals(currentCalledAddress.getName()) && getCallSelectStatus(calledPartyPartition, currentCalledAddress.getPartition())))
				{
					// The called side resolves the new address with the call's destination type.
					// The calling side always uses 1.
					if (calledSide)
					{
						redirectAddress = I(calledParty, calledPartyPartition, call.getDestinationType(), calledPartyName);
					}
					else
					{
						redirectAddress = I(calledParty, calledPartyPartition, 1, calledPartyName);
					}
					if (redirectAddress != null)
					{
						// A connection for the redirect target is made only when the target fails
						// isPartyInfoUpdatable or the destination type is 2 or 3, and only if no
						// connection for it exists yet.
						if (!redirectAddress.isPartyInfoUpdatable() || call.getDestinationType() == 2 || call.getDestinationType() == 3)
						{
							global::com.calranex.jtapi.ConnectionImpl redirectConnection = addElement(redirectAddress);
							global::javax.telephony.Connection redirectActiveConnection = cnc.getConnection(redirectAddress);
							if (redirectConnection == null && redirectActiveConnection == null)
							{
								global::com.calranex.cti.client.ICCNCallInfo redirectCallInfo = callInfo.getCCNCallInfo();
								global::com.calranex.jtapi.CalranexUrlInfoImpl redirectUrlInfo = null;
								string redirectCallingParty = callInfo.getCallingParty();
								global::com.calranex.jtapi.CalranexPartyInfoImpl redirectPartyInfo;
								if (address.getName().Equals(redirectCallingParty) && getCallSelectStatus(address.getPartition(), redirectCallInfo.getCallingPartyDnInfo().getPartition()))
								{
									if (redirectCallInfo != null && redirectCallInfo.getCallingPartyDnInfo() != null && redirectCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
									{
										redirectUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(redirectCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, redirectCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, redirectCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, redirectCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, redirectCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
									}
									redirectPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(redirectUrlInfo, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), redirectCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), redirectCallInfo.getCallingPartyDnInfo().getNumberType());
								}
								else
								{
									if (redirectCallInfo != null && redirectCallInfo.getCalledPartyDnInfo() != null && redirectCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
									{
										redirectUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(redirectCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, redirectCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, redirectCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, redirectCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, redirectCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
									}
									redirectPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(redirectUrlInfo, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), redirectCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), redirectCallInfo.getCalledPartyDnInfo().getNumberType());
								}
								// The redirect connection uses code 99 and the called party's PI
								// flags. Its party info is built from cnc's current fields.
								I(call, redirectAddress, calledPartyName, callControlCause, cause, 0, 99, false, calledPartyPi, calledPartyNamePi, redirectPartyInfo, null);
							}
						}
					}
					// The previous called address gets an event 1 unless its isPartyInfoUpdatable() check holds.
					// Reason 13 replaces the event cause with 210.
					if (!currentCalledAddress.isPartyInfoUpdatable())
					{
						addConnection(currentCalledAddress, 1, call, 1, callControlCause, cause, (reason != 13) ? eventCause : 210, reason);
					}
				}
				// The final call-level event is skipped while inConference() holds. With
				// destination type 3, redirectAddress, which can still be null, goes with event
				// 15. Otherwise the choice is as in accepted, but the fallback is event 8.
				if (!inConference())
				{
					if (call.getDestinationType() == 3)
					{
						addConnection(redirectAddress, 1, call, 15, callControlCause, cause, eventCause, reason);
					}
					else if (cnr != null && cns != null)
					{
						getCalledPartyName(call, callControlCause, cause, eventCause, reason);
					}
					else
					{
						addConnection(null, 1, call, 8, callControlCause, cause, eventCause, reason);
					}
				}
				break;
			}
			// State 1, which the trace text calls idle.
			case 1:
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling STATE_IDLE for ").append(address.toPrintString()).toString());
				}
				// dropExternal starts true. Later branches overwrite it in order, and the last
				// assignment decides whether event 1 is raised with a null address.
				bool dropExternal = true;
				// When cnl is false, reason 9 with cause 16 or 31 returns at once. No codes,
				// events or manager updates are sent for this idle.
				if (!cnl && reason == 9 && (cause == 16 || cause == 31))
				{
					return;
				}
				global::com.calranex.jtapi.TransferManager transferManager = cnc.getTransferManager();
				global::com.calranex.jtapi.ConferenceManager conferenceManager = cnc.getConferenceManager();
				// The transfer and conference managers see the idle only when the reported call is
				// itself in state 1.
				if (transferManager != null && call != null && call.getState() == 1)
				{
					if (cnb.jtapiImplDebugTraceEnabled())
					{
						cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager. calling handleIdleEventForTxCount").toString());
					}
					transferManager.handleIdleEventForTxCount(call);
				}
				if (conferenceManager != null && call != null && call.getState() == 1)
				{
					if (cnb.jtapiImplDebugTraceEnabled())
					{
						cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager. calling handleIdleEventForConfCount").toString());
					}
					conferenceManager.handleIdleEventForConfCount(call);
				}
				// Cause 1 replaces eventCause with callControlCause for every later event. Codes
				// 53 and 90 are sent here, before the 52 and 89 sent at the end of this case, so
				// the connection receives both pairs.
				if (1 == cause)
				{
					eventCause = callControlCause;
					charAt(call, address, addressType, 53, callControlCause, cause, connection, reason);
					clearPartyInfoWithNullCi(call, address, 90, callControlCause, cause, eventCause, connection, reason);
				}
				else if (200 == cause || 5 == reason || 13 == reason || 3 == reason || 7 == reason || 6 == reason || 21 == reason)
				{
					global::com.calranex.jtapi.AddressImpl forwardAddress = I(forwardParty, callInfo.getfwdDestinationPartyPartition(), 1);
					if (forwardAddress == null)
					{
						forwardAddress = getCalledParty(callInfo.getfwdDestinationPartyPartition(), 0);
					}
					// In the forwarding branch the external side is kept by default. Only the
					// combined test below sets it back to true.
					dropExternal = false;
					global::com.calranex.jtapi.AddressImpl otherAddress = null;
					global::com.calranex.jtapi.AddressImpl[] addresses = cnc.getConnectedAddresses();
					bool activeElsewhere = false;
					// This scan looks for another address that still has a live connection in this
					// call. An address whose isPartyInfoUpdatable() check fails is kept as otherAddress; the last
					// such one seen wins.
					if (addresses != null)
					{
						int addressCount = addresses.Length;
						int addressIndex = 0;
						while (addressIndex < addressCount)
						{
							// The idle address itself is never counted as another party.
							if (!object.Equals(addresses[addressIndex], address))
							{
								if (addresses[addressIndex] != null && addresses[addressIndex].isPartyInfoUpdatable())
								{
									global::javax.telephony.Connection[] connections = addresses[addressIndex].getConnections();
									int connectionIndex = 0;
									while (connectionIndex < connections.Length)
									{
										// A connection counts as live only if it belongs to this
										// call (cnc) and is not external. The first match ends
										// both loops.
										if (object.Equals(connections[connectionIndex].getCall(), cnc) && !((global::com.calranex.jtapi.ConnectionImpl)connections[connectionIndex]).isExternal())
										{
											activeElsewhere = true;
											break;
										}
										connectionIndex++;
									}
									if (activeElsewhere)
									{
										break;
									}
								}
								else
								{
									otherAddress = addresses[addressIndex];
								}
							}
							addressIndex++;
						}
					}
					// wasPending records whether the forward address was still waiting in
					// m_validFwdingAddr before it is removed.
					bool wasPending = false;
					// The forward address is removed from the pending set m_validFwdingAddr in any case. Whether
					// it was there is kept, because it decides below whether the external side is
					// dropped.
					if (cnc.m_validFwdingAddr != null)
					{
						if (cnc.m_validFwdingAddr.contains(forwardAddress))
						{
							wasPending = true;
						}
						cnc.m_validFwdingAddr.removeElement(forwardAddress);
					}
					// forwardAddress can still be null when both lookups fail, so reaching
					// !forwardAddress.isPartyInfoUpdatable() with a null address throws.
					if (!activeElsewhere && otherAddress != null && !otherAddress.isPartyInfoUpdatable() && (cnb.getIgnoreFwdDestination() || !forwardAddress.isPartyInfoUpdatable() || wasPending))
					{
						// Example: no other live address, one address failing isPartyInfoUpdatable
						// found, and the ignore-forward-destination setting on, so the external
						// side is dropped whatever the forward address is.
						dropExternal = true;
					}
					else if (address.getName().Equals(forwardParty) && getCallSelectStatus(address.getPartition(), callInfo.getfwdDestinationPartyPartition()) && cnc.m_conditionConnReady != null)
					{
						// When the idle address is itself the forward destination, matched by name
						// and by partition through getCallSelectStatus, the connection-ready
						// condition on cnc is interrupted instead.
						cnc.m_conditionConnReady.interrupt();
					}
				}
				else if (cnk != null)
				{
					// Outside forwarding, cnk, when present, decides through getCanDropExternal.
					dropExternal = cnk.getCanDropExternal(cnc, call);
				}
				else if (reason == 10 && cne.size() > 1)
				{
					// Reason 10 keeps the external side when cne holds more than one entry.
					dropExternal = false;
				}
				// This override comes after every branch above. When cnl and cnj are both false
				// and getCallCtlCauseFromReason() holds, the size of cne alone decides: 0 or 1
				// entries drop the external side, and 2 or more keep it.
				if (!cnl && !cnj && getCallCtlCauseFromReason())
				{
					if (cne.size() <= 1)
					{
						dropExternal = true;
					}
					else
					{
						dropExternal = false;
					}
				}
				// idleConnection comes from cnc.getConnection, not from cne, and can be null when
				// the address has no connection in this call.
				global::com.calranex.jtapi.ConnectionImpl idleConnection = (global::com.calranex.jtapi.ConnectionImpl)cnc.getConnection(address);
				// When a hunt list clears the call, the causes are forced to 100 and 210. The
				// external side is kept if the routed DN resolves to an address that passes isPartyInfoUpdatable().
				if (call.getCallInfo().isCallClearedByHuntList())
				{
					// The forced causes also replace the values used by every event and code sent
					// later in this case.
					callControlCause = 100;
					cause = 210;
					eventCause = 210;
					if (call.getCallInfo().getRoutedDn() != null)
					{
						global::com.calranex.jtapi.AddressImpl routedAddress = I(call.getCallInfo().getRoutedDn(), call.getCallInfo().getRoutedPartiton(), 1);
						if (routedAddress != null && routedAddress.isPartyInfoUpdatable())
						{
							dropExternal = false;
						}
					}
				}
				// A hunt connection with exactly one agent raises event 1 for the hunt address,
				// unless the hunt list cleared the call. Zero agents, a null array, several agents
				// or a hunt-list clear keep the external side instead.
				if (idleConnection != null)
				{
					global::com.calranex.jtapi.extensions.CalranexHuntConnection huntConnection = idleConnection.getCalranexHuntConnection();
					if (huntConnection != null)
					{
						global::com.calranex.jtapi.extensions.CalranexConnection[] agentConnections = huntConnection.getAgentConnections();
						if (agentConnections != null && agentConnections.Length == 1 && !call.getCallInfo().isCallClearedByHuntList())
						{
							addConnection((global::com.calranex.jtapi.AddressImpl)huntConnection.getAddress(), 1, call, 1, callControlCause, cause, eventCause, reason);
						}
						else
						{
							dropExternal = false;
						}
					}
				}
				// The external drop (event 1) is raised only when the idle address still has a
				// connection in this call and that connection passes isLastCCNCall().
				if (dropExternal && idleConnection != null && idleConnection.isLastCCNCall())
				{
					// Event 1 carries a null address, as do the other call-wide events.
					addConnection(null, 1, call, 1, callControlCause, cause, eventCause, reason);
				}
				// Idle sends terminal codes 68 and 102, and only when a terminal connection
				// exists.
				if (terminalConnection != null)
				{
					clearWaitingSemaphores(address, call, 68, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 102, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				// The connection codes 52 and 89 go out after all idle events. getCallID() is
				// called with its result discarded.
				charAt(call, address, addressType, 52, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 89, callControlCause, cause, eventCause, connection, reason);
				getCallID();
				break;
			}
			// State 4, which the trace text calls dial tone. It sends codes 51 and 84, and then
			// the same terminal choice as connected.
			case 4:
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling STATE_DIALTONE for ").append(address.toPrintString()).toString());
				}
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 84, callControlCause, cause, eventCause, connection, reason);
				if (call.isRemoteInUse() || !callInfo.getCallPresentable())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					if (call.isPrivacyOn() || call.getCallSelectStatus() == 2 || !callInfo.getCallPresentable())
					{
						contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
					else
					{
						contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 98, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				break;
			// State 5, which the trace text calls dialing. It skips charAt and sends only 85 for
			// the connection, then the usual terminal choice.
			case 5:
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling STATE_DIALING for ").append(address.toPrintString()).toString());
				}
				clearPartyInfoWithNullCi(call, address, 85, callControlCause, cause, eventCause, connection, reason);
				if (call.isRemoteInUse() || !callInfo.getCallPresentable())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					if (call.isPrivacyOn() || call.getCallSelectStatus() == 2 || !callInfo.getCallPresentable())
					{
						contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
					else
					{
						contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 98, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				break;
			// State 9, which the trace text calls proceeding.
			case 9:
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling STATE_PROCEEDING for ").append(address.toPrintString()).toString());
				}
				// A Java exception from elements is traced and the handler continues. An exception
				// that MapException does not map to java.lang.Exception is rethrown unchanged.
				try
				{
					elements(callInfo, callInfo.getCallingParty(), callInfo.getCallingPartyName(), callInfo.getCalledParty(), callInfo.getCalledPartyName(), callInfo.getModifiedCallingParty(), callInfo.getModifiedCalledParty(), address, call.getDestinationType(), callInfo.getCallingPartyPartition(), callInfo.getCalledPartyPartition(), callInfo.getCallingPartyPartition(), callInfo.getCalledPartyPartition(), callInfo.getGlobalizedCallingParty(), calledSide);
				}
				catch (global::System.Exception ex)
				{
					global::java.lang.Exception exception = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (exception == null)
					{
						throw;
					}
					cnb.jtapiDebugTrace(new global::java.lang.StringBuffer().append("CallManager.processCallStateChanged: handling STATE_PROCEEDING: Exception caught").append(exception).toString());
				}
				// deviceName supplies calledAddress when cnc had none, using the called party,
				// destination type and partition.
				if (calledAddress == null)
				{
					calledAddress = deviceName(callInfo.getCalledParty(), call.getDestinationType(), callInfo.getCalledPartyPartition(), callInfo);
				}
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 88, callControlCause, cause, eventCause, connection, reason);
				if (call.isRemoteInUse() || !callInfo.getCallPresentable())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					if (call.isPrivacyOn() || call.getCallSelectStatus() == 2 || !callInfo.getCallPresentable())
					{
						contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
					else
					{
						contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 98, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				// The remote-party connection is built only for called pattern usage 4 and only
				// when cnm is null.
				if (callInfo.getCCNCallInfo().getCdpnPatternUsage() == 4 && cnm == null)
				{
					string calledParty = callInfo.getCalledParty();
					string calledPartyName = callInfo.getCalledPartyName();
					if (calledAddress == null)
					{
						calledAddress = deviceName(calledParty, call.getDestinationType(), callInfo.getCalledPartyPartition(), callInfo);
					}
					bool partyPi = true;
					bool partyNamePi = true;
					bool isProviderAddress = false;
					string calledPartition = callInfo.getCalledPartyPartition();
					global::com.calranex.jtapi.AddressImpl targetAddress;
					if (calledParty != null && calledParty.Length > 0)
					{
						if (callInfo.getCCNCallInfo().getCdpnPatternUsage() == 4)
						{
							targetAddress = I(calledParty, calledPartition);
						}
						else
						{
							targetAddress = I(calledParty, calledPartition, call.getDestinationType(), callInfo.getCalledPartyName());
							global::com.calranex.jtapi.IntraProviderAddress providerAddress = cnb.findInternalAddress(calledParty, calledPartition);
							isProviderAddress = providerAddress != null && providerAddress.isPartyInfoUpdatable();
						}
						partyPi = callInfo.getCalledPartyPi();
						partyNamePi = callInfo.getCalledPartyNamePi();
					}
					else
					{
						targetAddress = getCalledParty(calledPartition, call.getDestinationType());
						if (calledAddress == null)
						{
							deviceName(targetAddress.getName(), call.getDestinationType(), targetAddress.getPartition(), callInfo);
						}
					}
					// A new connection is made only when the target fails isPartyInfoUpdatable, is
					// not a provider address, and addElement finds no existing connection.
					if (targetAddress != null && !targetAddress.isPartyInfoUpdatable() && !isProviderAddress)
					{
						global::com.calranex.jtapi.ConnectionImpl targetConnection = addElement(targetAddress);
						if (targetConnection == null)
						{
							// With exactly two connections in the call and cnf non-empty, the
							// connection from addPartyInfo becomes the last redirected address.
							// Event 1 is then raised unless the called name, lowercased, contains
							// "barge " or "conference". Example: "Conference Bridge" becomes
							// "conference bridge", so no event is raised.
							if (cnc.getConnections().Length == 2 && !cnf.isEmpty())
							{
								global::com.calranex.jtapi.ConnectionImpl partyConnection = addPartyInfo();
								if (partyConnection != null)
								{
									cnc.setLastRedirectedAddress(partyConnection.getAddress(), true, true);
								}
								if (calledPartyName.ToLower().IndexOf("barge ", global::System.StringComparison.Ordinal) == -1 && calledPartyName.ToLower().IndexOf("conference", global::System.StringComparison.Ordinal) == -1)
								{
									addConnection(null, 1, call, 1, callControlCause, cause, eventCause, reason);
								}
							}
							global::com.calranex.cti.client.ICCNCallInfo targetCallInfo = callInfo.getCCNCallInfo();
							global::com.calranex.jtapi.CalranexUrlInfoImpl targetUrlInfo = null;
							string targetCallingParty = callInfo.getCallingParty();
							global::com.calranex.jtapi.CalranexPartyInfoImpl targetPartyInfo;
							if (address.getName().Equals(targetCallingParty) && getCallSelectStatus(address.getPartition(), targetCallInfo.getCallingPartyDnInfo().getPartition()))
							{
								if (targetCallInfo != null && targetCallInfo.getCallingPartyDnInfo() != null && targetCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
								{
									targetUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(targetCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, targetCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, targetCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, targetCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, targetCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
								}
								targetPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(targetUrlInfo, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), targetCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), targetCallInfo.getCallingPartyDnInfo().getNumberType());
							}
							else
							{
								if (targetCallInfo != null && targetCallInfo.getCalledPartyDnInfo() != null && targetCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
								{
									targetUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(targetCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, targetCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, targetCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, targetCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, targetCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
								}
								targetPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(targetUrlInfo, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), targetCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), targetCallInfo.getCalledPartyDnInfo().getNumberType());
							}
							// The code passed is 99, except for reason 6, where 6 is passed
							// instead.
							I(call, targetAddress, calledPartyName, callControlCause, cause, 0, (reason != 6) ? 99 : reason, false, partyPi, partyNamePi, targetPartyInfo, null);
						}
					}
					// Event 2 is raised for every pass through this pattern-usage-4 branch,
					// whether or not a connection was created.
					addConnection(null, 1, call, 2, callControlCause, cause, eventCause, reason);
				}
				// When cnc's calling and called addresses share a name and getCallSelectStatus
				// accepts their partitions, the connection-created condition is set.
				if (cnc.getCallingAddress() != null && cnc.getCalledAddress() != null && cnc.getCallingAddress().getName().Equals(cnc.getCalledAddress().getName()))
				{
					string calledAddressPartition = ((global::com.calranex.jtapi.extensions.CalranexAddress)cnc.getCalledAddress()).getPartition();
					string callingAddressPartition = ((global::com.calranex.jtapi.extensions.CalranexAddress)cnc.getCallingAddress()).getPartition();
					if (getCallSelectStatus(calledAddressPartition, callingAddressPartition) && cnc.m_conditionConnCreated != null)
					{
						cnc.m_conditionConnCreated.set();
					}
				}
				break;
			}
			// State 10, which the trace text calls on hold. The call-level event is raised before
			// the connection codes, the reverse of accepted and connected.
			case 10:
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling STATE_ONHOLD for ").append(address.toPrintString()).toString());
				}
				if (call.getDestinationType() == 3)
				{
					addConnection(null, 1, call, 15, callControlCause, cause, eventCause, reason);
				}
				else if (cnr != null && cns != null)
				{
					getCalledPartyName(call, callControlCause, cause, eventCause, reason);
				}
				else
				{
					addConnection(null, 1, call, 8, callControlCause, cause, eventCause, reason);
				}
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 88, callControlCause, cause, eventCause, connection, reason);
				// Hold skips the remote-in-use test. It sends 66 with 101, or else 67 with 99, and
				// then calls TYPE().
				if (call.isPrivacyOn() || call.getCallSelectStatus() == 2 || !callInfo.getCallPresentable())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 99, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				TYPE();
				break;
			// State 6, which the trace text calls ringback.
			case 6:
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange: Handling STATE_RINGBACK for ").append(address.toPrintString()).append(" Cause: ").append(JTAPIDecoder.getCallCtlCause(callControlCause)).toString());
				}
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 88, callControlCause, cause, eventCause, connection, reason);
				if (call.isRemoteInUse() || !callInfo.getCallPresentable())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					if (call.isPrivacyOn() || call.getCallSelectStatus() == 2 || !callInfo.getCallPresentable())
					{
						contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
					else
					{
						contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 98, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				// calledIsSelf becomes true when this address is the reported called party. It
				// then selects event 8 instead of 3 below.
				bool calledIsSelf = false;
				if (cnm == null)
				{
					string calledParty = callInfo.getCalledParty();
					string calledPartyName = callInfo.getCalledPartyName();
					string callingParty = callInfo.getCallingParty();
					string calledPartition = callInfo.getCalledPartyPartition();
					string callingPartition = callInfo.getCallingPartyPartition();
					if (calledAddress == null)
					{
						calledAddress = deviceName(calledParty, call.getDestinationType(), calledPartition, callInfo);
					}
					bool partyPi = true;
					bool partyNamePi = true;
					global::com.calranex.jtapi.AddressImpl remoteAddress;
					if (calledParty != null && calledParty.Length > 0)
					{
						if (call.getCallInfo().getCdpnPatternUsage() != 4)
						{
							if (address.getName().Equals(calledParty) && getCallSelectStatus(address.getPartition(), calledPartition))
							{
								calledIsSelf = true;
								remoteAddress = I(callingParty, callingPartition, call.getDestinationType(), callInfo.getCallingPartyName());
								partyPi = callInfo.getCallingPartyPi();
								partyNamePi = callInfo.getCallingPartyNamePi();
							}
							else if (callInfo.getCCNCallInfo().getCdpnPatternUsage() == 3)
							{
								remoteAddress = I(calledParty, calledPartition, 1, calledParty);
							}
							else
							{
								remoteAddress = I(calledParty, calledPartition, call.getDestinationType(), callInfo.getCalledPartyName());
								partyPi = callInfo.getCalledPartyPi();
								partyNamePi = callInfo.getCalledPartyNamePi();
							}
						}
						else if (address.getName().Equals(calledParty) && getCallSelectStatus(address.getPartition(), calledPartition))
						{
							calledIsSelf = true;
							remoteAddress = I(callingParty, callingPartition);
							partyPi = callInfo.getCallingPartyPi();
							partyNamePi = callInfo.getCallingPartyNamePi();
						}
						else
						{
							remoteAddress = I(calledParty, calledPartition);
							partyPi = callInfo.getCalledPartyPi();
							partyNamePi = callInfo.getCalledPartyNamePi();
						}
					}
					else
					{
						// With an empty called party, the remote address comes from Z with the
						// destination type, and both PI flags stay true.
						remoteAddress = Z(call.getDestinationType());
						if (calledAddress == null)
						{
							deviceName(remoteAddress.getName(), call.getDestinationType(), remoteAddress.getPartition(), callInfo);
						}
					}
					if (remoteAddress != null && !remoteAddress.isPartyInfoUpdatable())
					{
						global::com.calranex.jtapi.ConnectionImpl remoteConnection = addElement(remoteAddress);
						if (remoteConnection == null)
						{
							// Same two-connection check as proceeding. Here the barge and
							// conference test also guards setting the last redirected address, not
							// only event 1.
							if (cnc.getConnections().Length == 2 && !cnf.isEmpty())
							{
								global::com.calranex.jtapi.ConnectionImpl partyConnection = addPartyInfo();
								if (calledPartyName.ToLower().IndexOf("barge ", global::System.StringComparison.Ordinal) == -1 && calledPartyName.ToLower().IndexOf("conference", global::System.StringComparison.Ordinal) == -1)
								{
									if (partyConnection != null)
									{
										cnc.setLastRedirectedAddress(partyConnection.getAddress(), true, true);
									}
									addConnection(null, 1, call, 1, callControlCause, cause, eventCause, reason);
								}
							}
							global::com.calranex.cti.client.ICCNCallInfo remoteCallInfo = callInfo.getCCNCallInfo();
							global::com.calranex.jtapi.CalranexUrlInfoImpl remoteUrlInfo = null;
							global::com.calranex.jtapi.CalranexPartyInfoImpl remotePartyInfo;
							if (address.getName().Equals(callingParty) && getCallSelectStatus(address.getPartition(), remoteCallInfo.getCallingPartyDnInfo().getPartition()))
							{
								if (remoteCallInfo != null && remoteCallInfo.getCallingPartyDnInfo() != null && remoteCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
								{
									remoteUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(remoteCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, remoteCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, remoteCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, remoteCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, remoteCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
								}
								remotePartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(remoteUrlInfo, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), remoteCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), remoteCallInfo.getCallingPartyDnInfo().getNumberType());
							}
							else
							{
								if (remoteCallInfo != null && remoteCallInfo.getCalledPartyDnInfo() != null && remoteCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
								{
									remoteUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(remoteCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, remoteCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, remoteCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, remoteCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, remoteCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
								}
								remotePartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(remoteUrlInfo, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), remoteCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), remoteCallInfo.getCalledPartyDnInfo().getNumberType());
							}
							// Ringback passes reason itself as the code, where proceeding and
							// connected use 99.
							I(call, remoteAddress, calledPartyName, callControlCause, cause, 0, reason, false, partyPi, partyNamePi, remotePartyInfo, null);
							// The connection-created condition is interrupted with
							// callControlCause only after a new remote connection was made.
							if (cnc.m_conditionConnCreated != null)
							{
								cnc.m_conditionConnCreated.interrupt(callControlCause);
							}
						}
						// Event 8 or 3 is raised whenever the remote address fails
						// isPartyInfoUpdatable, even when its connection already existed.
						if (calledIsSelf)
						{
							addConnection(null, 1, call, 8, callControlCause, cause, eventCause, reason);
						}
						else
						{
							addConnection(null, 1, call, 3, callControlCause, cause, eventCause, reason);
						}
					}
				}
				// Same self-call test as in proceeding, which sets the connection-created
				// condition.
				if (cnc.getCallingAddress().getName().Equals(cnc.getCalledAddress().getName()))
				{
					string calledAddressPartition = ((global::com.calranex.jtapi.extensions.CalranexAddress)cnc.getCalledAddress()).getPartition();
					string callingAddressPartition = ((global::com.calranex.jtapi.extensions.CalranexAddress)cnc.getCallingAddress()).getPartition();
					if (getCallSelectStatus(calledAddressPartition, callingAddressPartition) && cnc.m_conditionConnCreated != null)
					{
						cnc.m_conditionConnCreated.set();
					}
				}
				break;
			}
			// State 14, which the trace text calls disconnected.
			case 14:
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange: Handling STATE_DISCONNECTED for ").append(address.toPrintString()).append(" Cause: ").append(JTAPIDecoder.getCallCtlCause(callControlCause)).toString());
				}
				// A connection already at call control state 88 with reason 2 is left alone, and
				// no event is raised.
				if (connection.getCallControlState() == 88 && reason == 2)
				{
					break;
				}
				// Causes 16 and 0 skip codes 53 and 90, but event 1 is still raised for the call.
				if (cause != 16 && cause != 0)
				{
					charAt(call, address, addressType, 53, callControlCause, cause, connection, reason);
					clearPartyInfoWithNullCi(call, address, 90, callControlCause, cause, eventCause, connection, reason);
				}
				addConnection(null, 1, call, 1, callControlCause, cause, eventCause, reason);
				break;
			// State 17, which the trace text calls progressing. Its terminal choice looks only at
			// remote-in-use, privacy and select status, not at presentability.
			case 17:
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange: Handling STATE_PROGRESSING for ").append(address.toPrintString()).append(" Cause: ").append(JTAPIDecoder.getCallCtlCause(callControlCause)).toString());
				}
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 88, callControlCause, cause, eventCause, connection, reason);
				if (call.isRemoteInUse())
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					if (call.isPrivacyOn() || call.getCallSelectStatus() == 2)
					{
						contains(address, call, 101, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
					else
					{
						contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
					}
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 98, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				// When cnm is null, a connection is made for the called party, or for Z's address
				// when the called party is empty, following the same rules as ringback but without
				// the self check.
				if (cnm == null)
				{
					string calledParty = callInfo.getCalledParty();
					string calledPartyName = callInfo.getCalledPartyName();
					bool partyPi = true;
					bool partyNamePi = true;
					global::com.calranex.jtapi.AddressImpl progressAddress;
					if (calledParty != null && calledParty.Length > 0)
					{
						progressAddress = I(calledParty, callInfo.getCalledPartyPartition(), call.getDestinationType(), calledPartyName);
						partyPi = callInfo.getCalledPartyPi();
						partyNamePi = callInfo.getCalledPartyNamePi();
					}
					else
					{
						progressAddress = Z(call.getDestinationType());
					}
					if (progressAddress != null && !progressAddress.isPartyInfoUpdatable())
					{
						global::com.calranex.jtapi.ConnectionImpl progressConnection = addElement(progressAddress);
						if (progressConnection == null)
						{
							// Here event 1 is raised whenever the two-connection check passes,
							// with no barge or conference name test.
							if (cnc.getConnections().Length == 2 && !cnf.isEmpty())
							{
								global::com.calranex.jtapi.ConnectionImpl partyConnection = addPartyInfo();
								if (partyConnection != null)
								{
									cnc.setLastRedirectedAddress(partyConnection.getAddress(), true, true);
								}
								addConnection(null, 1, call, 1, callControlCause, cause, eventCause, reason);
							}
							global::com.calranex.cti.client.ICCNCallInfo progressCallInfo = callInfo.getCCNCallInfo();
							global::com.calranex.jtapi.CalranexUrlInfoImpl progressUrlInfo = null;
							string progressCallingParty = callInfo.getCallingParty();
							global::com.calranex.jtapi.CalranexPartyInfoImpl progressPartyInfo;
							if (address.getName().Equals(progressCallingParty) && getCallSelectStatus(address.getPartition(), progressCallInfo.getCallingPartyDnInfo().getPartition()))
							{
								if (progressCallInfo != null && progressCallInfo.getCallingPartyDnInfo() != null && progressCallInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
								{
									progressUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(progressCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, progressCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, progressCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, progressCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, progressCallInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
								}
								progressPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(progressUrlInfo, cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), progressCallInfo.getCallingPartyDnInfo().getVoiceMailBox(), progressCallInfo.getCallingPartyDnInfo().getNumberType());
							}
							else
							{
								if (progressCallInfo != null && progressCallInfo.getCalledPartyDnInfo() != null && progressCallInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
								{
									progressUrlInfo = new global::com.calranex.jtapi.CalranexUrlInfoImpl(progressCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, progressCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, progressCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, progressCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, progressCallInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
								}
								progressPartyInfo = new global::com.calranex.jtapi.CalranexPartyInfoImpl(progressUrlInfo, cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), progressCallInfo.getCalledPartyDnInfo().getVoiceMailBox(), progressCallInfo.getCalledPartyDnInfo().getNumberType());
							}
							I(call, progressAddress, calledPartyName, callControlCause, cause, 0, reason, false, partyPi, partyNamePi, progressPartyInfo, null);
						}
					}
				}
				// Event 17 is raised on every progressing report, whether or not a connection was
				// created.
				addConnection(null, 1, call, 17, callControlCause, cause, eventCause, reason);
				if (cnc.getCallingAddress().getName().Equals(cnc.getCalledAddress().getName()))
				{
					string calledAddressPartition = ((global::com.calranex.jtapi.extensions.CalranexAddress)cnc.getCalledAddress()).getPartition();
					string callingAddressPartition = ((global::com.calranex.jtapi.extensions.CalranexAddress)cnc.getCallingAddress()).getPartition();
					if (getCallSelectStatus(calledAddressPartition, callingAddressPartition) && cnc.m_conditionConnCreated != null)
					{
						cnc.m_conditionConnCreated.set();
					}
				}
				break;
			}
			// State 15 sends fixed codes 54, 91, 69 and 103 and raises no call-level event.
			case 15:
				charAt(call, address, addressType, 54, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 91, callControlCause, cause, eventCause, connection, reason);
				clearWaitingSemaphores(address, call, 69, callControlCause, cause, connection, terminalConnection, reason);
				contains(address, call, 103, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				break;
			// State 18, which the trace text calls whisper.
			case 18:
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append("{").append(cnc).append("} CallManager.processCallStateChange:Handling CALLSTATE.WHISPER for ").append(address.toPrintString()).toString());
				}
				charAt(call, address, addressType, 51, callControlCause, cause, connection, reason);
				clearPartyInfoWithNullCi(call, address, 88, callControlCause, cause, eventCause, connection, reason);
				// Only bit 2 of the CTI call type matters. Type 3 (binary 11) has it set and sends
				// 66 and 100. Type 1 does not and sends 67 and 98.
				if (2 == (call.getCtiCallType() & 2))
				{
					clearWaitingSemaphores(address, call, 66, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 100, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				else
				{
					clearWaitingSemaphores(address, call, 67, callControlCause, cause, connection, terminalConnection, reason);
					contains(address, call, 98, callControlCause, cause, eventCause, connection, terminalConnection, reason);
				}
				// Whisper always ends with event 8 for the call.
				addConnection(null, 1, call, 8, callControlCause, cause, eventCause, reason);
				break;
			}
		}
	}
}
