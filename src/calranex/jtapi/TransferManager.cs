/*
 * Tracks one consult transfer across the provider events that report it, and decides when to send
 * the transfer start and end events to the client. transferStartedEvent and conferenceStateChanged
 * work out the final call, the consult call and the controller. They also set two counters:
 * txStartEndCount for the transfer-end events still expected, and numOfConfStChgEvForPtyAdd for
 * the party additions still expected. transferEndedEvent, conferenceStateChanged and
 * handleIdleEventForTxCount then count these down. When transferEnded is set and both counters are
 * zero, sendTransferEndEvent delivers the end event and release detaches this manager from both
 * calls and from the TransferFactory. Conference chains send no start or end event; they only set
 * the calls' m_conditionTransferDone conditions before release.
 */
using System;
using Integer = java.lang.Integer;
using StringBuffer = java.lang.StringBuffer;
using Enumeration = java.util.Enumeration;
using Hashtable = java.util.Hashtable;
using CCNCallID = com.calranex.cti.client.CCNCallID;
using CCNGlobalCallID = com.calranex.cti.client.CCNGlobalCallID;
using CTITrace = com.calranex.cti.client.CTITrace;
using ICCNCall = com.calranex.cti.client.ICCNCall;
using ICCNCallInfo = com.calranex.cti.client.ICCNCallInfo;
using ICCNLine = com.calranex.cti.client.ICCNLine;
using ArrayList = com.calranex.cti.util.ArrayList;
namespace com.calranex.jtapi{
	
	/// <summary> One instance of this class is created for each consult transfer request.
	/// The class stores necessary information to send the event to the client.
	/// </summary>
	[IKVM.Attributes.SourceFileAttribute("CTQF")]
	public sealed class TransferManager:java.lang.Object
	{
		/// <summary>
		/// Provider used for tracing, terminal lookup, the hunt-list property and, in the
		/// constructor, the call factory.
		/// </summary>
		internal ProviderImpl provider;
		
		/// <summary>
		/// Looks up CallImpl objects by global call id; the consult call and final call are both
		/// found through it.
		/// </summary>
		internal CallFactory callFactory;
		/// <summary>
		/// Owner of this manager; release removes the manager from it under transactionID.
		/// </summary>
		internal TransferFactory transferFactory;
		
		//Global call id of the final call when it is not yet known (hunt list scenario)
		internal CCNGlobalCallID pendingFinalGlobalCallID = null;
		
		/// <summary>Holds number of transfer start/end events still expected </summary>
		internal int txStartEndCount = 0;
		
		//TransactionID to hold the identity of the Transfer Transaction
		internal int transactionID = 0;
		
		/// <summary>
		/// Within this class it is read and written only through getCallPtyInfoChg and
		/// setCallPtyInfoChg.
		/// </summary>
		internal bool callPtyInfoChg = false; //set to true when callPtyInfoChg Event is received
		/// <summary>
		/// Starts at -1, meaning no count has been worked out yet. transferStartedEvent uses a
		/// negative value to choose its counting mode, then overwrites it with the sum of
		/// confLineCounts.
		/// </summary>
		internal int numOfConfStChgEvForPtyAdd = -1; //number of conference state changes still expected for added parties
		/// <summary>
		/// One of the three conditions for sending the end event, along with both counters being
		/// zero. It is set by setTransferEnded, or by transferStartedEvent when no party additions
		/// are pending.
		/// </summary>
		internal bool transferEnded = false; //set to true when transfer has ended
		/// <summary>
		/// Once true, conferenceStateChanged skips its setup, and transferStartedEvent only records
		/// the line (and counts it for conference chains).
		/// </summary>
		internal bool transferStarted = false;
		
		/// <summary>
		/// Consult call of the transfer; it may stay null when the call factory does not know its
		/// global call id.
		/// </summary>
		internal CallImpl consultCall;
		
		/// <summary>Final call's call information </summary>
		internal CallImpl finalCall;
		//Controller's TerminalConnections for the final call
		internal javax.telephony.TerminalConnection[] transferControllerConnections;
		
		/// <summary>
		/// Chosen by selectTransferControllerTermConn and passed to both the start and the end
		/// event.
		/// </summary>
		internal javax.telephony.TerminalConnection transferControllerTermConn = null;
		//controller's Address for the final call
		internal AddressImpl transferControllerAddress;
		/// <summary>
		/// Built anew by each sendTransferStartEvent from the observers of both calls.
		/// sendTransferEndEvent delivers to it and then removes the observers that also watch the
		/// final call.
		/// </summary>
		internal ArrayList eventObservers;
		
		internal bool outboundHold;
		/// <summary>
		/// Terminal found from the device name of the controller's leg in the final call;
		/// isTransferControllerObserved reports whether one was found.
		/// </summary>
		internal TerminalImpl controllerTerminal;
		/// <summary>
		/// Maps each consult-call address to its connection id, filled by setConnectionIDs. It is
		/// set to null when the end event is built, which is why getTransferredConnID checks for
		/// null.
		/// </summary>
		internal Hashtable transferredConnIDs = new Hashtable();
		internal bool callNoLongerObservable = false; // set to true when IsCallObservable == false
		/// <summary>
		/// Sticky failure flag: once a transfer-end event reports failure it stays true, and the
		/// end event is then sent as unsuccessful.
		/// </summary>
		internal bool transferFailed = false;
		
		/// <summary>
		/// True when the transfer joins conference chains or is the park case. In that mode no
		/// start or end event is delivered; completion only sets the calls' transfer-done
		/// conditions.
		/// </summary>
		internal bool conferenceChain = false;
		/// <summary>
		/// Call types from the start event, taken after any swap so they line up with the final
		/// call and the consult call.
		/// </summary>
		internal int callingCallType = 0;
		internal int calledCallType = 0;
		/// <summary>
		/// Maps each ICCNLine to the number of conference-state changes it is still expected to
		/// produce. The sum of its values becomes numOfConfStChgEvForPtyAdd in
		/// transferStartedEvent.
		/// </summary>
		internal Hashtable confLineCounts = new Hashtable();
		/// <summary>
		/// Lines whose transfer-end event is awaited, each listed once; its size seeds
		/// txStartEndCount.
		/// </summary>
		internal ArrayList expectedTxEndLines = new ArrayList();
		/// <summary>
		/// Lines that have reported a transfer start. An idle event on such a line is not counted
		/// as its transfer end, because the line is expected to report one itself.
		/// </summary>
		internal ArrayList txStartLines = new ArrayList();
		
		/// <summary>
		/// Terminal name given in the start event; it is used to find the controller's terminal
		/// connection and is passed into the start event.
		/// </summary>
		internal System.String controllerTerminalName;
		/// <summary>
		/// Also one of the call ids that isInternalAddressesPresent does not count as a foreign
		/// leg.
		/// </summary>
		internal CCNCallID finalCallID; //CALLID PASSED IN THE START EVENT FOR THE FINAL CALL
		internal CCNCallID consultCallID; //CALLID PASSED IN THE START EVENT FOR THE CONSULT CALL
		/// <summary>
		/// Lock object handed out by getTransferTimerLock for use by the timer thread; nothing in
		/// this class locks on it.
		/// </summary>
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private System.Object transferTimerLock = new System.Object();
		/// <summary>
		/// Created once by sendTransferStartEvent when hunt connections exist; release sets its
		/// condition so the thread can finish.
		/// </summary>
		private TransferTimerThread huntTimer;
		/// <summary>
		/// Cleared in the hunt-list case. Then no start event is marked, and sendTransferEndEvent
		/// builds no end event and sets no transfer-done condition.
		/// </summary>
		internal bool deliverTransferEvents = true;
		
		/// <summary>
		/// Handles a conference-state change for this transfer. Before the transfer has started, k
		/// of 2 binds the final call, the controller and the expected party additions. Any other k
		/// either takes the park path or decides whether the start event can be sent now. After
		/// that, each k of 1 uses up one pending party addition, and the completion checks run.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void conferenceStateChanged(ICCNCall iccnc, AddressImpl addressimpl, int j, CCNGlobalCallID ccnglobalcallid, int k, JTAPICCNParticipantInfo jtapiccnparticipantinfo,
		JTAPICCNParticipantInfo[] jtapiccnparticipantinfoarr, JTAPICCNParticipantInfo jtapiccnparticipantinfo1, int l)
		{
			provider.jtapiImplDebugTrace("TransferManager.ConferenceStateChangedEv: Processing the event");
			if (!transferStarted)
			{
				// Overwrites any earlier final call with the one for this event's global call id;
				// the result may be null.
				finalCall = callFactory.findCall(iccnc.getGlobalCallID());
				if (k == 2)
				{
					if (finalCall == null)
					{
						provider.jtapiImplDebugTrace("TransferManager.ConferenceStateChangedEv: FinalCall is null, possible Error !!");
						return ;
					}
					
					transferControllerAddress = finalCall.m_callManager.I(jtapiccnparticipantinfo.number, jtapiccnparticipantinfo.partition, 1);
					
					ICCNCall ctrlLine = finalCall.getCCNCall(transferControllerAddress);
					
					if (ctrlLine != null)
					{
						// Without the controller's leg in the final call, controllerTerminal stays
						// unset and isTransferControllerObserved returns false.
						controllerTerminal = provider.findExisting(ctrlLine.getDeviceName());
					}
					else
					{
						provider.jtapiImplDebugTrace("TransferManager: Controller CCNCall in FinalCall is null, possible Error !!");
					}
					
					ConnectionImpl ctrlConn = (ConnectionImpl) finalCall.getConnection(transferControllerAddress);
					
					if (ctrlConn != null)
					{
						transferControllerConnections = ctrlConn.getTerminalConnections();
					}
					else
					{
						provider.jtapiImplDebugTrace("TransferManager: Controller Connnection in FinalCall is null, possible Error !!");
					}
					
					// Remove observers from CallImpl non-tran. callid
					finalCall.m_callManager.transferManagerFlag(true, this);
					finalCall.setTransferManager(this);
					// Counts the expected party additions. For each address whose party info can
					// be updated, every filtered line gets one count in confLineCounts and adds to
					// the total. For example, addresses with 2 lines and 1 line give
					// numOfConfStChgEvForPtyAdd = 3.
					AddressImpl[] addrArray = finalCall.getConnectedAddresses();
					
					int noOfCallsInConf = 0;
					for (int z = 0; addrArray != null && z < addrArray.Length; z++)
					{
						if (addrArray[z] != null && addrArray[z].isPartyInfoUpdatable())
						{
							IntraProviderAddress _addr = (IntraProviderAddress) addrArray[z];
							
							com.calranex.cti.util.Iterator lineVEnum = _addr.getLinesCallFilterEnabledElements();
							while (lineVEnum.hasMoreElements())
							{
								ICCNLine conLine = (ICCNLine) lineVEnum.nextElement();
								addLineToHash(conLine, confLineCounts, 1);
							}
							noOfCallsInConf += _addr.getLineCallFilterEnabledSize();
						}
					}
					numOfConfStChgEvForPtyAdd = noOfCallsInConf;
				}
				else
				{
					// The participant's address is looked up in the final call if there is one,
					// otherwise in the consult call; it stays null when neither exists.
					AddressImpl conConnAddr = null;
					
					if (finalCall != null)
					{
						conConnAddr = finalCall.m_callManager.I(jtapiccnparticipantinfo.number, jtapiccnparticipantinfo.partition, 1);
					}
					else if (consultCall != null)
					{
						conConnAddr = consultCall.m_callManager.I(jtapiccnparticipantinfo.number, jtapiccnparticipantinfo.partition, 1);
					}
					
					//Park scenario
					if (jtapiccnparticipantinfo.number != null && jtapiccnparticipantinfo.number.StartsWith("cbn"))
					{
						// The park path zeroes the pending party additions, so the
						// conference-chain check below releases the manager at once if no transfer
						// ends are pending either.
						conferenceChain = true;
						transferStarted = true;
						numOfConfStChgEvForPtyAdd = 0;
						if (finalCall != null)
						{
							// Remove observers from CallImpl non-tran. callid
							finalCall.m_callManager.transferManagerFlag(true, this);
							finalCall.setTransferManager(this);
						}
					}
					else
					{
						// When neither the participant's address nor the controller's address has
						// updatable party info, the start event goes out now and no transfer end
						// is awaited. Otherwise exactly one transfer end is expected.
						if (conConnAddr == null || !conConnAddr.isPartyInfoUpdatable())
						{
							if (transferControllerAddress == null || !transferControllerAddress.isPartyInfoUpdatable())
							{
								provider.jtapiImplDebugTrace("TransferManager.ConferenceStateChangedEv: Sending TransferStartedEv  TransactioID=" + transactionID + " transferEnded=" + transferEnded + " txStartEndCount=" + txStartEndCount + " numOfConfStChgEvForPtyAdd=" + numOfConfStChgEvForPtyAdd);
								sendTransferStartEvent();
								txStartEndCount = 0;
							}
							else
							{
								txStartEndCount = 1;
							}
						}
						else
						{
							txStartEndCount = 1;
						}
						// Emptying both lists makes handleIdleEventForTxCount return early, so
						// idle events no longer change the counters.
						clearExceptedActualTxEnds();
					}
				}
			}
			// The count never drops below zero. The event's line also loses one count in
			// confLineCounts, so a later idle event on it is not counted twice.
			if (k == 1 && numOfConfStChgEvForPtyAdd > 0)
			{
				numOfConfStChgEvForPtyAdd--;
				
				provider.jtapiImplDebugTrace("TransferManager.conferenceStateChanged - decrementing numOfConfStChgEvForPtyAdd, is a party as added. numOfConfStChgEvForPtyAdd= " + numOfConfStChgEvForPtyAdd);
				if (iccnc != null && iccnc.getLine() != null && confLineCounts.containsKey(iccnc.getLine()))
				{
					removeLineFromHash(iccnc.getLine(), confLineCounts);
					provider.jtapiImplDebugTrace("TransferManager.conferenceStateChanged - removing line from hashtable, as a party is added. line= " + iccnc.getLine());
				}
			}
			// Conference chain completion: both calls are signalled and the manager is released
			// without an end event.
			if (isConferenceChain() && numOfConfStChgEvForPtyAdd == 0 && txStartEndCount == 0)
			{
				if (finalCall != null)
				{
					if (finalCall.m_conditionTransferDone != null)
					{
						finalCall.m_conditionTransferDone.set();
					}
				}
				if (consultCall != null)
				{
					if (consultCall.m_conditionTransferDone != null)
					{
						consultCall.m_conditionTransferDone.set();
					}
				}
				release();
			}
			// The end event here always reports success, and returning stops any further
			// processing of this event.
			if (transferEnded && numOfConfStChgEvForPtyAdd == 0 && txStartEndCount == 0)
			{
				sendTransferEndEvent(true);
				release();
				provider.jtapiImplDebugTrace("TransferManager.ConferenceStateChangedEv: TransferManger is deleted: TransactionID=" + transactionID);
				return ;
			}
			provider.jtapiImplDebugTrace("TransferManager.ConferenceStateChangedEv: " + " TransactioID=" + transactionID + " transferEnded=" + transferEnded + " txStartEndCount=" + txStartEndCount + " numOfConfStChgEvForPtyAdd=" + numOfConfStChgEvForPtyAdd);
		}
		
		/// <summary> Method to process the TransferStarted Event.
		/// 
		/// For conference chain scenarios only the start events are counted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void transferStartedEvent(AddressCallObserver aco, ICCNLine iccnl, int i1, System.String str1, System.String str2, CCNGlobalCallID ccngcid1
			, CCNGlobalCallID ccngcid2, int i2, int i3, bool b, System.String str3, System.String str4, CCNCallID ccncid1, CCNCallID ccncid2)
		{
			// Every start event records its line first. Later ones only do this, plus counting
			// toward txStartEndCount in a conference chain.
			txStartLines.addElement(iccnl);
			if (transferStarted)
			{
				//Added for Conf-chain, to identify if any TxEnds are missed.
				if (isConferenceChain())
				{
					txStartEndCount++;
				}
				return ;
			}
			// When the call types are 0 then 1, the global call ids, the call ids and the types
			// are swapped, so that ccngcid1 always names the final call. For example, i2=0 and
			// i3=1 give callingCallType=1, calledCallType=0 and finalCallID=ccncid2.
			if (swapNeeded(i2, i3))
			{
				CCNGlobalCallID _ccngcid = ccngcid1;
				ccngcid1 = ccngcid2;
				ccngcid2 = _ccngcid;
				callingCallType = i3;
				calledCallType = i2;
				
				finalCallID = ccncid2;
				consultCallID = ccncid1;
			}
			else
			{
				callingCallType = i2;
				calledCallType = i3;
				
				finalCallID = ccncid1;
				consultCallID = ccncid2;
			}
			consultCall = callFactory.findCall(ccngcid2);
			finalCall = callFactory.findCall(ccngcid1);
			// A conference chain counts this start event, attaches the manager to both calls and
			// returns without sending a start event.
			conferenceChain = isConferenceChainScenario(i2, i3, finalCall, consultCall);
			if (conferenceChain)
			{
				txStartEndCount++;
				transferStarted = true;
				numOfConfStChgEvForPtyAdd = 0;
				
				if (finalCall != null)
				{
					// Remove observers from CallImpl non-tran. callid
					finalCall.m_callManager.transferManagerFlag(true, this);
					finalCall.setTransferManager(this);
				}
				
				if (consultCall != null)
				{
					// Remove observers from CallImpl non-tran. callid
					consultCall.m_callManager.transferManagerFlag(true, this);
					consultCall.setTransferManager(this);
				}
				controllerTerminalName = str4;
				return ;
			}
			// First choice for the controller: the final call's terminal connection whose terminal
			// name matches str4.
			AddressImpl _addressimpl = null;
			controllerTerminalName = str4;
			if (finalCall != null)
			{
				Enumeration ctcVector = finalCall.m_callManager.C();
				
				while (ctcVector != null && ctcVector.hasMoreElements())
				{
					TerminalConnectionImpl actCtc = ((TerminalConnectionImpl) ctcVector.nextElement());
					System.String termName = actCtc.getTerminal().getName();
					
					// The controller is the final call's terminal connection on the terminal named
					// in str4, compared without regard to case, skipping connections whose state is
					// 66 (PASSIVE). If none matches, the address is looked up from str1 and str3.
					if (termName != null && termName.Equals(str4, StringComparison.OrdinalIgnoreCase) && actCtc.state != 66)
					{
						_addressimpl = (AddressImpl) actCtc.getConnection().getAddress();
						break;
					}
				}
			}
			
			
			if (_addressimpl == null)
			{
				if (finalCall != null)
				{
					transferControllerAddress = finalCall.m_callManager.I(str1, str3, 1);
				}
				else if (consultCall != null)
				{
					transferControllerAddress = consultCall.m_callManager.I(str1, str3, 1);
				}
			}
			else
			{
				transferControllerAddress = _addressimpl;
			}
			
			// The controller's terminal connections come only from the final call; without one,
			// both they and the chosen terminal connection stay unresolved.
			if (finalCall != null)
			{
				ConnectionImpl connectionimpl = (ConnectionImpl) finalCall.getConnection(transferControllerAddress);
				if (connectionimpl != null)
				{
					transferControllerConnections = connectionimpl.getTerminalConnections();
				}
				selectTransferControllerTermConn();
			}
			else
			{
				transferControllerConnections = null;
			}

			//When the consult call is the active call, the final call has to be created
			//before sending CalranexTransferStartedEv
			if (finalCall == null)
			{
				if (!hasHuntConnection())
				{
					AddressImpl observedAddr = aco.getAddress();
					ICCNCall consultCCNCall = consultCall.getCCNCall(observedAddr);
					if (consultCCNCall != null)
					{
						consultCCNCall.setGlobalCallID(ccngcid1);
						ICCNCallInfo callInfo = consultCCNCall.getCallInfo();
						aco.newCall(consultCCNCall, callInfo, consultCCNCall.getState(), consultCCNCall.getUserData(), consultCCNCall.getDestinationCallManagerID(), consultCCNCall.getDestinationType(), 2);
						finalCall = callFactory.findCall(ccngcid1);
						if (finalCall != null)
						{
							finalCall.setTempFeatureCallObject(true);
						}
						if (provider.ctiDebugTraceEnabled())
						{
							provider.ctiDebugTrace("{TransferStartedEvent:received at:C:" + observedAddr + "|Call:" + (finalCall != null ? finalCall.toString(consultCCNCall) : "null") + "} MAKEUP NewCall [" + " state=" + CTITrace.callState(consultCCNCall.getState()) + " cause=" + "CALLSTATECAUSE.NOERROR" + " ]");
						}
						consultCCNCall.setGlobalCallID(ccngcid2);
					}
					else if (provider.jtapiDebugTraceEnabled())
					{
						provider.jtapiDebugTrace("Error : FinalCall is null, consult CCNCall is also null");
					}
				}
				else
				{
					// In the hunt-list case the final call is not created now; transferEndedEvent
					// looks it up later by this id.
					pendingFinalGlobalCallID = ccngcid1;
				}
			}
			else
			{
				// transferred is 1 when no conference-state change has prepared counts, meaning
				// numOfConfStChgEvForPtyAdd is still -1. Then final-call legs whose call id
				// differs from finalCallID add a count. Otherwise, legs that carry finalCallID
				// remove one count from what conferenceStateChanged prepared.
				int transferred = 0;
				if (numOfConfStChgEvForPtyAdd < 0)
				{
					transferred = 1;
				}
				
				AddressImpl[] _finalAddr = finalCall.getConnectedAddresses();
				for (int counter = 0; _finalAddr != null && counter < _finalAddr.Length; counter++)
				{
					if (_finalAddr[counter] != null && _finalAddr[counter].isPartyInfoUpdatable())
					{
						javax.telephony.Connection[] conn = _finalAddr[counter].getConnections();
						for (int i = 0; conn != null && i < conn.Length; i++)
						{
							if (conn[i].getCall() != null && conn[i].getCall().Equals(finalCall) && !((ConnectionImpl) conn[i]).isExternal())
							{
								ICCNCall[] ccnCall = ((ConnectionImpl) conn[i]).getCCNCalls();
								for (int j = 0; j < ccnCall.Length; j ++)
								{
									iccnl = ccnCall[j].getLine();
									// Each line of an internal, updatable connection on the final
									// call is expected to send one transfer end, and is listed
									// once however many legs it has.
									if (!expectedTxEndLines.contains(iccnl))
									{
										expectedTxEndLines.addElement(iccnl);
									}
									
									if (transferred != 0)
									{
										if (finalCallID != null && !finalCallID.Equals(ccnCall[j].getCallID()))
										{
											addLineToHash(iccnl, confLineCounts, 1);
										}
									}
									else
									{
										if (finalCallID != null && finalCallID.Equals(ccnCall[j].getCallID()))
										{
											removeLineFromHash(iccnl, confLineCounts);
											numOfConfStChgEvForPtyAdd--;
										}
									}
								}
							}
						}
					}
				}
			}
			
			// Every internal line on the consult call is also expected to send a transfer end.
			// Legs not carrying consultCallID add a pending party-addition count.
			if (consultCall != null)
			{
				AddressImpl[] _consultAddr = consultCall.getConnectedAddresses();
				for (int k = 0; _consultAddr != null && k < _consultAddr.Length; k++)
				{
					if (_consultAddr[k] != null && _consultAddr[k].isPartyInfoUpdatable())
					{
						javax.telephony.Connection[] consultConn = _consultAddr[k].getConnections();
						for (int k2 = 0; consultConn != null && k2 < consultConn.Length; k2++)
						{
							if (consultConn[k2].getCall() != null && consultConn[k2].getCall().Equals(consultCall) && !((ConnectionImpl) consultConn[k2]).isExternal())
							{
								ICCNCall[] ccnCall = ((ConnectionImpl) consultConn[k2]).getCCNCalls();
								for (int j = 0; ccnCall != null && j < ccnCall.Length; j ++)
								{
									iccnl = ccnCall[j].getLine();
									if (!expectedTxEndLines.contains(iccnl))
									{
										expectedTxEndLines.addElement(iccnl);
									}
									if (consultCallID != null && !consultCallID.Equals(ccnCall[j].getCallID()))
									{
										addLineToHash(iccnl, confLineCounts, 1);
									}
								}
							}
						}
					}
				}
			}
			// The pending total is recounted from confLineCounts, which replaces the decrements
			// made above. For example, {A:1, B:2} gives 3, and a -1 entry left by
			// removeLineFromHash lowers the sum.
			numOfConfStChgEvForPtyAdd = 0;
			for (Enumeration e = confLineCounts.elements(); e.hasMoreElements(); )
			{
				Integer ln = (Integer) e.nextElement();
				numOfConfStChgEvForPtyAdd += ln.intValue();
			}
			// One transfer end is expected per distinct line collected above.
			txStartEndCount = expectedTxEndLines.size();
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace(this + " txStartEndCount for TM =  " + txStartEndCount + " CCSC Count = " + numOfConfStChgEvForPtyAdd);
			}
			// When the final call is a conference with additions still pending, txStartEndCount is
			// recounted. It becomes the number of filtered lines on the consult call's updatable
			// addresses, or 1 or 0 from the controller when there is no consult call. The lists
			// are then cleared so idle events do not lower it.
			if (isFinalCallConferenceCall(i2, i3) && numOfConfStChgEvForPtyAdd > 0)
			{
				// txStartEndCount = Number of TerminalConnections that are held on
				// the Consult Call.
				if (consultCall != null)
				{
					AddressImpl[] _consultAddr = consultCall.getConnectedAddresses();
					txStartEndCount = 0;
					
					for (int k = 0; _consultAddr != null && k < _consultAddr.Length; k++)
					{
						if (_consultAddr[k] != null && _consultAddr[k].isPartyInfoUpdatable())
						{
							txStartEndCount += ((IntraProviderAddress) _consultAddr[k]).getLineCallFilterEnabledSize();
						}
					}
				}
				else
				{
					// Consult call is the active call (Active Consult Call and SST)
					txStartEndCount = (transferControllerAddress.isPartyInfoUpdatable())?1:0;
				}
				clearExceptedActualTxEnds();
			}
			else
			{
				// With no additions pending, the transfer is marked ended, so the end event
				// follows once txStartEndCount reaches zero.
				numOfConfStChgEvForPtyAdd = 0;
				confLineCounts.clear(); // clean up
				transferEnded = true;
			}
			
			if (consultCall != null)
			{
				// Remove observers from CallImpl non-tran. callid
				consultCall.m_callManager.transferManagerFlag(true, this);
				consultCall.setTransferManager(this);
			}
			if (finalCall != null)
			{
				// Remove observers from CallImpl non-tran. callid
				finalCall.m_callManager.transferManagerFlag(true, this);
				finalCall.setTransferManager(this);
			}
			
			// If the transfer destination was an external provider address,
			// we need to add it to the final call.
			if (transferControllerAddress is ExtraProviderAddress)
			{
				if (finalCall != null)
				{
					finalCall.insertExternalAddress((ExtraProviderAddress) transferControllerAddress);
				}
				if (consultCall != null)
				{
					consultCall.insertExternalAddress((ExtraProviderAddress) transferControllerAddress);
				}
			}
			// Sent last, after the calls, the controller and both counters are settled.
			sendTransferStartEvent();
		}
		
		/// <summary> Processes a transfer ended event received for a line. </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void transferEndedEvent(AddressImpl ai, ICCNLine iccnl, int i, bool b1, bool b2, ICCNCall[] iccncarr)
		{
			// j mirrors b1, the success flag of this transfer end.
			int j = b1?1:0;
			
			// Resolves the final call that was deferred in the hunt-list case.
			if (finalCall == null)
				finalCall = callFactory.findCall(pendingFinalGlobalCallID);
			// Taking the line off both lists stops a later idle event on it from being counted as
			// another transfer end.
			if (txStartLines.contains(iccnl))
			{
				txStartLines.removeElement(iccnl);
			}
			if (expectedTxEndLines.contains(iccnl))
			{
				expectedTxEndLines.removeElement(iccnl);
			}
			// transferFailed stays false only while no earlier failure was seen and b1 is true.
			// For example, ends reporting true, true and then false leave it true, and it stays
			// true afterwards.
			transferFailed = !transferFailed && j != 0?false:true;
			
			// The count stops at zero, so an unexpected extra end event does not push it negative.
			if (txStartEndCount > 0)
			{
				txStartEndCount--;
			}
			// Conference chain completion: both calls are signalled and the manager is released;
			// no end event is sent.
			if (isConferenceChain() && numOfConfStChgEvForPtyAdd == 0 && txStartEndCount == 0)
			{
				if (finalCall != null)
				{
					if (finalCall.m_conditionTransferDone != null)
					{
						finalCall.m_conditionTransferDone.set();
					}
				}
				if (consultCall != null)
				{
					if (consultCall.m_conditionTransferDone != null)
					{
						consultCall.m_conditionTransferDone.set();
					}
				}
				release();
			}
			// Normal completion reports success as the inverse of the sticky failure flag, then
			// releases and returns.
			if (transferEnded && numOfConfStChgEvForPtyAdd == 0 && txStartEndCount == 0)
			{
				sendTransferEndEvent(transferFailed?false:true);
				release();
				provider.jtapiImplDebugTrace("TransferManager.transferEndedEvent: TransferManger is deleted: TransactioID =" + i + "  TransferStatus = " + (!transferFailed?"TransferSuccessful":"TransferFailed"));
				return ;
			}
			provider.jtapiImplDebugTrace("TransferManager.transferEndedEvent: " + " TransactioID=" + i + " transferEnded=" + transferEnded + " txStartEndCount=" + txStartEndCount + " numOfConfStChgEvForPtyAdd=" + numOfConfStChgEvForPtyAdd);
		}
		
		/// <summary> Provides the consult call reference.</summary>
		/// <returns>CallImpl consult call object.
		/// </returns>
		public CallImpl getConsultCall()
		{
			return consultCall;
		}
		
		/// <summary> When the callui starts releasing calls in the transfer context,
		/// events Idle & CCNCallInfoChanged are delivered to the jtapi
		/// client.  Since all the calls are released on our side, decrement 1
		/// for each call release that happened in either consult, final or conf chain.
		/// </summary>
		/// <param name="iccnc">
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void handleIdleEventForTxCount(ICCNCall iccnc)
		{
			// Returns at once once both lists are empty, which is the case after
			// clearExceptedActualTxEnds.
			if (expectedTxEndLines.isEmpty() && txStartLines.isEmpty())
			{
				return ;
			}
			if (iccnc == null || iccnc.getLine() == null)
				return ;
			
			// An idle line that still has a pending party addition loses one count, and the total
			// drops by one but not below zero.
			if (confLineCounts.containsKey(iccnc.getLine()))
			{
				removeLineFromHash(iccnc.getLine(), confLineCounts);
				if (numOfConfStChgEvForPtyAdd > 0)
				{
					numOfConfStChgEvForPtyAdd--;
					provider.jtapiDebugTrace("Transfer Manager - decremented numOfConfStChgEvForPtyAdd to " + numOfConfStChgEvForPtyAdd);
				}
			}
			
			// Idle counts as the transfer end only for an expected line that never reported a
			// transfer start. Lines that did report a start must send their own end event.
			if (expectedTxEndLines.contains(iccnc.getLine()) && !txStartLines.contains(iccnc.getLine()))
			{
				expectedTxEndLines.removeElement(iccnc.getLine());
				if (txStartEndCount > 0)
				{
					txStartEndCount--;
					provider.jtapiDebugTrace("Transfer Manager - decremented txStartEndCount to " + txStartEndCount);
				}
				// Same completion rule as transferEndedEvent, so the end event can be triggered by
				// idle events alone.
				if (transferEnded && numOfConfStChgEvForPtyAdd == 0 && txStartEndCount == 0)
				{
					sendTransferEndEvent(transferFailed?false:true);
					release();
					provider.jtapiImplDebugTrace("TransferManager.transferEndedEvent: TransferManger is deleted: TransactioID =" + transactionID + "  TransferStatus = " + (!transferFailed?"TransferSuccessful":"TransferFailed"));
				}
				else
				{
					provider.jtapiImplDebugTrace("TransferManager.transferEndedEvent: " + " TransactioID=" + transactionID + " transferEnded=" + transferEnded + " txStartEndCount=" + txStartEndCount + " numOfConfStChgEvForPtyAdd=" + numOfConfStChgEvForPtyAdd);
				}
			}
		}
		
		/// <summary> This method determines if Drop is posible in the Transfer Context.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool getCanDropExternal(CallImpl ci, ICCNCall iccnc)
		{
			// In a conference chain, dropping is allowed unless the given call has internal legs
			// on a call id other than the final, consult or given one.
			if (isConferenceChain())
			{
				if (provider.jtapiDebugTraceEnabled())
				{
					provider.jtapiDebugTrace("TransferManager:getCanDropExternal() called for call=" + ci);
				}
				if (ci != null && isInternalAddressesPresent(ci, iccnc))
					return false;
				return true;
			}
			// Any call other than the final call may be dropped.
			if (finalCall != null && !finalCall.Equals(ci))
				return true;
			// For the final call, dropping is refused if the final call or the consult call has
			// such foreign internal legs.
			if (finalCall != null)
			{
				if (isInternalAddressesPresent(finalCall, iccnc))
				{
					return false;
				}
			}
			
			if (consultCall != null && isInternalAddressesPresent(consultCall, iccnc))
				return false;
			return true;
		}
		
		/// <summary>
		/// Returns null once the end event has cleared the map, or when the address was not on the
		/// consult call at start time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConnectionIDImpl getTransferredConnID(AddressImpl ai)
		{
			if (transferredConnIDs != null && !transferredConnIDs.isEmpty() && ai != null)
				return (ConnectionIDImpl) transferredConnIDs.get(ai);
			return null;
		}

		/// <summary>Method to get the Address  of the controller </summary>
		public AddressImpl getTransferControllerAddress()
		{
			return transferControllerAddress;
		}
		
		/// <summary> Mehod to check if callPTyInfo is changed during TransferAtive</summary>
		/// <returns>callPtyInfoChg value
		/// </returns>
		public bool getCallPtyInfoChg()
		{
			return callPtyInfoChg;
		}
		
		/// <summary> Method to set teh value of callPTyInfoChg</summary>
		public void setCallPtyInfoChg(bool b)
		{
			int j = b?1:0;
			
			callPtyInfoChg = j != 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void setTransferEnded(bool b)
		{
			int j = b?1:0;
			
			transferEnded = j != 0;
			provider.jtapiImplDebugTrace("TransferManager.SetTransferEnded:  TransactioID=" + transactionID + " transferEnded=" + transferEnded + " txStartEndCount=" + txStartEndCount + " numOfConfStChgEvForPtyAdd=" + numOfConfStChgEvForPtyAdd);
			// If no events are still pending, the end event is sent at once and reports success,
			// then the manager is released.
			if (transferEnded && numOfConfStChgEvForPtyAdd == 0 && txStartEndCount == 0)
			{
				sendTransferEndEvent(true);
				release();
				provider.jtapiImplDebugTrace("TransferManager.SetTransferEnded: TransferManger is deleted: TransactioID=" + transactionID);
			}
		}

		
		/// <summary> Constructor to initialaizes properties</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TransferManager(ProviderImpl providerImpl, int id, TransferFactory factory)
		{
			// The counters start at zero; numOfConfStChgEvForPtyAdd keeps its initial -1 until
			// transferStartedEvent sets it.
			provider = providerImpl;
			transactionID = id;
			transferFactory = factory;
			callFactory = providerImpl.Get_callFactory();
			txStartEndCount = 0;
		}
		
		/// <summary>Method to get the value of internal object to synchronize
		/// the Timer and Obect thread -> declared to avoid the synchronized in
		/// timer's code which would cause deadlock
		/// </summary>
		
		public System.Object getTransferTimerLock()
		{
			return transferTimerLock;
		}
		
		/// <summary> Send Transfer End Event.
		/// </summary>
		/// <param name="b">true if the transfer succeeded
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void sendTransferEndEvent(bool b)
		{
			// j is 1 for success and 0 for failure.
			int j = b?1:0;
			
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace("[ FinalCall=" + finalCall + "]TransferManager:sendTransferEndEvent event." + "success=" + (j != 0));
			}
			// A failed transfer whose final call was made up as a temporary feature call has that
			// call cleared through I(12).
			if (finalCall != null && finalCall.getTempFeatureCallObject() && j == 0)
			{
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace("TransferManager:sendTransferEndEvent " + " Clearing the finalCall as no GCIDChangedEv is " + " received");
				}
				finalCall.m_callManager.I(12);
			}
			else if (finalCall != null && finalCall.m_callManager.cne.size() != 0)
			{
				int l = 0;
				for (Enumeration enumeration = finalCall.m_callManager.cne.elements(); enumeration.hasMoreElements(); )
				{
					ConnectionImpl connectionimpl = (ConnectionImpl) enumeration.nextElement();
					ICCNCall[] ccnCall = connectionimpl.getCCNCalls();
					l = (ccnCall != null) ? ccnCall.Length : 0;
					for (int i = 0; i < l; i++)
					{
						if (ccnCall[i] == null || ccnCall[i].getState() == 1 || ccnCall[i].getGlobalCallID().Equals(finalCall.m_globalCallID))
						{
							continue;
						}
						finalCall.m_callManager.I(ccnCall[i], 1, 100, (AddressImpl) connectionimpl.getAddress(), null, 9, finalCall.m_callManager.getJTAPICallInfo(ccnCall[i]));
					}
				}
			}
			// The end event is built only outside conference chains and when delivery is on. It
			// goes to the observers gathered at start through the final call, and both calls'
			// transfer-done conditions are then set.
			if (!isConferenceChain() && deliverTransferEvents)
			{
				EventVector eventvector = new EventVector();
				eventvector.addElement(new CalranexTransferEndEvImpl(finalCall, 100, 129, consultCall, transferControllerConnections, transferControllerAddress, transferControllerTermConn,
				j != 0));
				((EvImpl) eventvector.firstElement()).markNewMetaEvent();
				transferredConnIDs = null;
				// deliver event: CalranexTranferEndEvent to the call observers
				if (finalCall != null)
				{
					if (eventObservers != null && !eventObservers.isEmpty())
					{
						finalCall.deliverEvents(new JtapiCallEventSet(eventvector.elements()), eventObservers);
					}
				}
				if (finalCall != null)
				{
					if (finalCall.m_conditionTransferDone != null)
					{
						finalCall.m_conditionTransferDone.set();
					}
				}
				if (consultCall != null)
				{
					if (consultCall.m_conditionTransferDone != null)
					{
						consultCall.m_conditionTransferDone.set();
					}
				}
			}
			//send observation ended to the observers that do not observe the final call
			if (finalCall != null && eventObservers != null && !eventObservers.isEmpty())
			{
				ProxyMap proxymap = finalCall.m_observers;
				
				ArrayList vectorlight = new ArrayList();
				for (com.calranex.cti.util.Iterator j1 = eventObservers.elements(); j1.hasMoreElements(); )
				{
					ObserverProxy observerproxy = (ObserverProxy) j1.nextElement();
					if (proxymap.containsProxy(observerproxy))
						vectorlight.addElement(observerproxy);
				}
				for (com.calranex.cti.util.Iterator j1 = vectorlight.elements(); j1.hasMoreElements(); )
				{
					eventObservers.removeElement(j1.nextElement());
				}
				if (!eventObservers.isEmpty())
				{
					finalCall.sendObservationEnded(eventObservers);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void release()
		{
			// Wakes the hunt timer's condition, detaches this manager from both calls and removes
			// it from the factory under transactionID.
			if (huntTimer != null)
			{
				if (huntTimer.condition != null)
				{
					huntTimer.condition.set();
				}
			}
			if (consultCall != null)
			{
				consultCall.m_callManager.transferManagerFlag(false, null);
				consultCall.setTransferManager(null);
			}
			if (finalCall != null)
			{
				finalCall.m_callManager.transferManagerFlag(false, null);
				finalCall.setTransferManager(null);
			}
			transferFactory.removeTransferManager(transactionID);
		}
		
		/// <summary> Determines whether the global call ids of a transfer start event
		/// must be swapped: true when the first call type is 0 and the second is 1.
		/// </summary>
		public bool swapNeeded(int i1, int i2)
		{
			if (i1 == 0 && i2 == 1)
			{
				return true;
			}
			return false;
		}
		
		
		/// <summary>This method determines whether a transferStartedEvent is for a
		/// conference chain scenario: both call types are 1 or either call
		/// already belongs to a conference chain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool isConferenceChainScenario(int i1, int i2, CallImpl ci1, CallImpl ci2)
		{
			if (i1 == 1 && i2 == 1)
			{
				return true;
			}
			
			if (ci1 != null && ci1.getConferenceChain() != null)
				return true;
			
			if (ci2 != null && ci2.getConferenceChain() != null)
				return true;
			
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void selectTransferControllerTermConn()
		{
			// Controller choice order: the final call's own getTransferController, then the first
			// connection in state 67, then the first element.
			if (transferControllerConnections == null)
			{
				transferControllerTermConn = null;
			}
			if (finalCall != null)
			{
				transferControllerTermConn = finalCall.getTransferController();
			}
			
			if (transferControllerTermConn == null && transferControllerConnections != null)
			{
				for (int i = 0; i < transferControllerConnections.Length; i++)
				{
					if (transferControllerConnections[i] != null && transferControllerConnections[i].getState() == 67)
					{
						transferControllerTermConn = transferControllerConnections[i];
						return ;
					}
				}
				transferControllerTermConn = transferControllerConnections[0];
			}
		}

		/// <summary> Returns true if hunt lists are enabled and the final or the consult
		/// call has hunt connections.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool hasHuntConnection()
		{
			int i = 0;
			// Returns false whenever hunt lists are disabled in the JTAPI properties, even if hunt
			// connections exist.
			if (provider.getJTAPIProperties().getHuntListEnabled())
			{
				if (finalCall != null && finalCall.getHuntConnections() != null && finalCall.getHuntConnections().Length > 0)
				{
					i = 1;
				}
				if (consultCall != null && consultCall.getHuntConnections() != null && consultCall.getHuntConnections().Length > 0)
				{
					i = 1;
				}
			}
			return i != 0;
		}
		
		/// <summary> Method to add value to the count stored for the line in the HashTable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void addLineToHash(ICCNLine iccnline, Hashtable hashtable, int value)
		{
			// A null line is ignored. Otherwise the stored count grows by value; for example, a
			// line stored as 2 with value 1 becomes 3.
			if (iccnline == null)
			{
				return;
			}
			if (hashtable.containsKey(iccnline))
			{
				int _value = ((Integer)hashtable.get(iccnline)).intValue() + value;
				hashtable.remove(iccnline);
				hashtable.put(iccnline, new Integer(_value));
			}
			else
			{
				hashtable.put(iccnline, new Integer(value));
			}
		}
		
		/// <summary> Method to remove a lineConnection of the call frrom the HashTable</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void removeLineFromHash(ICCNLine iccnline, Hashtable hashtable)
		{
			if (iccnline == null)
			{
				return;
			}
			// A null line is ignored. A count that drops to zero removes the entry. A line with no
			// entry is stored as -1, which lowers the sum taken in transferStartedEvent.
			if (hashtable.containsKey(iccnline))
			{
				int value = ((Integer)hashtable.get(iccnline)).intValue() - 1;
				hashtable.remove(iccnline);
				if (value != 0)
				{
					hashtable.put(iccnline, new Integer(value));
				}
			}
			else
			{
				hashtable.put(iccnline, new Integer(- 1));
			}
		}
		
		
		/// <summary> This method is used to determine if a transferStartedEvent
		/// has a final call which is a conference: true when either call type is 1.
		/// </summary>
		public bool isFinalCallConferenceCall(int i1, int i2)
		{
			if (i1 == 1 || i2 == 1)
			{
				return true;
			}
			return false;
		}
		
		/// <summary> Method to clear the lists of expected and actual TxEnds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void clearExceptedActualTxEnds()
		{
			// After this, handleIdleEventForTxCount ignores idle events until lines are added
			// again.
			provider.jtapiDebugTrace(this + "Transfer Manager - clearing expected and actual tx ends");
			expectedTxEndLines.removeAllElements();
			txStartLines.removeAllElements();
		}
		
		/// <summary> Method to send Transfer Start Event</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void sendTransferStartEvent()
		{
			// transferStarted is set first, so later transferStartedEvent calls only record their
			// lines.
			transferStarted = true;
			releaseAnswerThreads();
			
			EventVector v = new EventVector();
			eventObservers = new ArrayList();
			if (provider.jtapiDebugTraceEnabled())
				provider.jtapiDebugTrace("[" + consultCall + "]CalranexTransferStartEv event." + "TransferController=" + transferControllerTermConn);
			if (finalCall != null)
			{
				// With hunt connections no event is added and delivery is turned off. The timer
				// thread is started once with argument 3.
				if (hasHuntConnection())
				{
					deliverTransferEvents = false;
					if (huntTimer == null)
					{
						huntTimer = new TransferTimerThread(this, 3);
						huntTimer.start();
					}
				}
				else
				{
					v.addElement(new CalranexTransferStartEvImpl((javax.telephony.Call) finalCall, 100, 129, (javax.telephony.Call) consultCall, transferControllerConnections,
					(javax.telephony.Address) transferControllerAddress, transferControllerTermConn, controllerTerminalName));
				}
			}
			else
			{
				if (hasHuntConnection())
				{
					deliverTransferEvents = false;
					if (huntTimer == null)
					{
						huntTimer = new TransferTimerThread(this, 3);
						huntTimer.start();
					}
				}
				else
				{
					v.addElement(new CalranexTransferStartEvImpl(100, 129, (javax.telephony.Call) consultCall, transferControllerConnections, (javax.telephony.Address) transferControllerAddress, transferControllerTermConn, controllerTerminalName));
				}
			}
			
			if (deliverTransferEvents)
			{
				((EvImpl) v.firstElement()).markNewMetaEvent();
			}

			// Observers of the consult call are gathered first, then those of the final call,
			// using addConditionally.
			if (consultCall != null)
			{
				eventObservers.addConditionally(consultCall.m_observers.keys());
			}
			if (finalCall != null)
			{
				eventObservers.addConditionally(finalCall.m_observers.keys());
			}

			// Connection ids are recorded before delivery, so observers reacting to the start
			// event can already use getTransferredConnID.
			setConnectionIDs();
			// The event is delivered through the consult call if there is one, otherwise through
			// the final call.
			if (consultCall != null)
				consultCall.deliverEvents(new JtapiCallEventSet(v.elements()), eventObservers);
			else if (finalCall != null)
				finalCall.deliverEvents(new JtapiCallEventSet(v.elements()), eventObservers);
		}
		
		public bool isConferenceChain()
		{
			return conferenceChain;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private void releaseAnswerThreads()
		{
			// For each connection of the consult call, only the first terminal connection that
			// holds an answer semaphore has its answer thread released.
			if (consultCall != null)
			{
				javax.telephony.Connection[] aconnection = consultCall.getConnections();
				if (aconnection != null)
				{
					int hostCount = 0;
					while (hostCount < aconnection.Length)
					{
						javax.telephony.TerminalConnection[] aterminalconnection = aconnection[hostCount].getTerminalConnections();
						if (aterminalconnection != null)
						{
							int portCount = 0;
							while (portCount < aterminalconnection.Length)
							{
								if (((TerminalConnectionImpl) aterminalconnection[portCount]).tcActiveSemaphore != null)
								{
									provider.jtapiDebugTrace("TransferManager.java: Releasing thread for answer request");
									((TerminalConnectionImpl) aterminalconnection[portCount]).releaseAnswerThread();
									break;
								}
								portCount++;
							}
						}
						hostCount++;
					}
				}
			}
		}

		/// <summary> Method to map the consult call's addresses to their connection ids. </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void setConnectionIDs()
		{
			// Adds one entry per consult-call address that has a connection; earlier entries are
			// not removed.
			if (consultCall != null)
			{
				AddressImpl[] _consultAddr = consultCall.getConnectedAddresses();
				for (int k = 0; _consultAddr != null && k < _consultAddr.Length; k++)
				{
					ConnectionImpl c = (ConnectionImpl) consultCall.getConnection(_consultAddr[k]);
					if (c != null)
					{
						transferredConnIDs.put(_consultAddr[k], c.getConnectionID());
					}
				}
			}
		}

		/// <summary> Method to check if a call contains internal addresses whose call ids
		/// belong neither to the final, the consult nor the given call
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool isInternalAddressesPresent(CallImpl ci, ICCNCall iccnc)
		{
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace("TransferManager:isInternalAddressesPresent " + " Call=" + ci);
			}
			if (ci != null)
			{
				// Only internal connections whose address has updatable party info are checked. A
				// terminal connection whose active leg carries none of the three known call ids
				// makes the result true.
				javax.telephony.Connection[] aconn = ci.getConnections();
				for (int i = 0; aconn != null && i < aconn.Length; i++)
				{
					AddressImpl address = (AddressImpl) aconn[i].getAddress();
					if (!((ConnectionImpl) aconn[i]).isExternal() && address != null && address.isPartyInfoUpdatable())
					{
						javax.telephony.TerminalConnection[] atc = aconn[i].getTerminalConnections();
						for (int j = 0; atc != null && j < atc.Length; j++)
						{
							CCNCallID callID = ((TerminalConnectionImpl) atc[j]).getActiveCallLeg().getCallID();
							if (!callID.Equals(finalCallID) && !callID.Equals(consultCallID) && !callID.Equals(iccnc.getCallID()))
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}
		
		/// <summary> Returns true if the controller's terminal is known.
		/// </summary>
		public bool isTransferControllerObserved()
		{
			if (controllerTerminal == null)
			{
				return false;
			}
			return true;
		}

		/// <summary> Returns whether the call is no longer observable.
		/// </summary>
		public bool getIsCallNoLongerObservable()
		{
			return callNoLongerObservable;
		}
		
		public void setIsCallNoLongerObservable(bool b)
		{
			int j = b?1:0;
			
			callNoLongerObservable = j != 0;
		}
		
		public void setConsultCall(CallImpl ci)
		{
			consultCall = ci;
		}
		
		public void setFinalCall(CallImpl ci)
		{
			finalCall = ci;
		}
		
		public CallImpl getFinalCall()
		{
			return finalCall;
		}
		
		public void setTransferController(javax.telephony.TerminalConnection[] tcarr)
		{
			transferControllerConnections = tcarr;
		}

		/// <summary> Returns the outbound hold flag</summary>
		public bool isOutboundHold()
		{
			return outboundHold;
		}
		
		/// <summary> toString</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override System.String toString()
		{
			// Builds a one-line summary of both calls, the controller connections and the
			// controller address, writing null for any that are missing.
			StringBuffer sb = new StringBuffer(256);
			sb.append("TM:");
			sb.append(" Consult= ");
			if (consultCall != null)
			{
				sb.append(consultCall.toString());
			}
			else
			{
				sb.append("null");
			}
			sb.append(" Final= ");
			if (finalCall != null)
			{
				sb.append(finalCall.toString());
			}
			else
			{
				sb.append("null");
			}
			sb.append(" TxCtrller= ");
			if (transferControllerConnections != null)
			{
				for (int i = 0; i < transferControllerConnections.Length; i++)
				{
					sb.append(transferControllerConnections[i]);
					sb.append(" ");
				}
			}
			else
			{
				sb.append("null");
			}
			sb.append(" TxCtrlAddr= ");
			if (transferControllerAddress != null)
			{
				sb.append(transferControllerAddress.toPrintString());
			}
			else
			{
				sb.append("null");
			}
			return sb.toString();
		}
		
		/// <summary> Accesor for transaction id</summary>
		/// <returns> transaction ID
		/// </returns>
		public int getTransactionID()
		{
			return transactionID;
		}
		
		/// <summary> Method to return if transfer has started.
		/// </summary>
		public bool isTransferStarted()
		{
			return transferStarted;
		}
	}
}
