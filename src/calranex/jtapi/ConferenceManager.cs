/*
 * Tracks one conference across its consult calls and the final call that results, driven by
 * conference started and ended notifications. A started event that finds confStartEndCount below 1
 * resolves the calls by global call ID and decides whether this is a conference chain. If it is
 * not, it resolves the controller and originator addresses, gathers the lines taking part, links
 * each call to this manager and delivers a start event. Ended events, and idle events on lines
 * that never sent a started event, lower the count. At zero the end event is sent and the calls
 * are unlinked. In chain mode only the count and a completion signal are handled.
 */
using System;
using com.calranex.cti.client;
using com.calranex.cti.util;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.telephony;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class ConferenceManager : java.lang.Object
	{
		internal ProviderImpl provider;

		internal CallFactory callFactory;

		/// <summary>
		/// Number of conference lines still expected to finish. Setup sets it from conferenceLines,
		/// or chain mode raises it per started event. Ended and idle events lower it.
		/// </summary>
		internal int confStartEndCount;

		internal int conferenceId;

		internal AddressImpl originatorAddress;

		internal AddressImpl controllerAddress;

		internal ArrayList observers;

		internal TerminalImpl controllerTerminal;

		internal TerminalImpl secondTerminal;

		internal CallImpl[] consultCalls;

		internal CallImpl finalCall;

		/// <summary>
		/// Maps each connected address of the consult calls to its connection ID. It is filled when
		/// the start event is sent and set to null when the end event is sent.
		/// </summary>
		internal Hashtable conferencedConnIds;

		internal int conferenceState;

		internal TerminalConnection[] heldTerminalConnections;

		internal TerminalConnection talkingTerminalConnection;

		internal ConnectionIDImpl firstConnectionId;

		internal ConnectionIDImpl secondConnectionId;

		internal CallImpl[] failedCalls;

		/// <summary>
		/// Becomes true once any ended event reports failure, and nothing in this class resets it.
		/// </summary>
		internal bool conferenceFailed;

		/// <summary>
		/// Set by the setup branch of a started event through isConferenceChainScenario.
		/// </summary>
		internal bool conferenceChain;

		/// <summary>
		/// Distinct lines of non-external connections on the final and consult calls, gathered at
		/// setup. Its size seeds confStartEndCount.
		/// </summary>
		internal ArrayList conferenceLines;

		/// <summary>
		/// Lines that delivered a started event. A line is removed again when its ended event
		/// arrives.
		/// </summary>
		internal ArrayList startedLines;

		/// <summary>
		/// Terminal name from the setup started event, used later to pick the controller's terminal
		/// connections.
		/// </summary>
		internal string controllerTerminalName;

		/// <summary>
		/// Every call records the line in startedLines. The setup branch runs whenever
		/// confStartEndCount is below 1. Later events only raise the count in chain mode and are
		/// otherwise ignored.
		/// </summary>
		public void conferenceStartedEvent(AddressCallObserver aco, ICCNLine iccnl, int i1, string str1, string str2, CCNGlobalCallID ccngcid, CCNGlobalCallID[] ccngcidarr, bool b, string str3, string str4, string str5, int i2, int[] iarr, string str6, int i3, CCNPartyDnInfo ccnpdi, string str7, string str8)
		{
			this.startedLines.addElement(iccnl);
			if (this.confStartEndCount < 1)
			{
				// Consult entries can end up null, and every later loop skips null entries.
				if (ccngcidarr != null)
				{
					this.consultCalls = new CallImpl[ccngcidarr.Length];
					for (int i = 0; i < ccngcidarr.Length; i++)
					{
						this.consultCalls[i] = this.callFactory.findCall(ccngcidarr[i]);
					}
				}
				this.finalCall = this.callFactory.findCall(ccngcid);
				this.conferenceChain = this.isConferenceChainScenario(i2, iarr, this.finalCall, this.consultCalls);
				// In chain mode the count follows started events one by one, with no address
				// resolution and no start event.
				if (this.conferenceChain)
				{
					this.confStartEndCount++;
				}
				else
				{
					AddressImpl addressImpl = null;
					this.controllerTerminalName = str8;
					if (this.finalCall != null)
					{
						Enumeration enumeration = this.finalCall.m_callManager.C();
						while (enumeration != null && enumeration.hasMoreElements())
						{
							TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)enumeration.nextElement();
							string name = terminalConnectionImpl.getTerminal().getName();
							// The controller is the terminal named by str8, matched ignoring case,
							// whose state is not 66 (PASSIVE).
							if (name != null && java.lang.String.instancehelper_equalsIgnoreCase(name, str8) && terminalConnectionImpl.state != 66)
							{
								addressImpl = (AddressImpl)terminalConnectionImpl.getConnection().getAddress();
								break;
							}
						}
					}
					// With no matching terminal connection, the controller address is obtained by
					// passing str4 with the party partition to I(...), and the originator by
					// passing str1 with str3. This uses the final call's call manager, or the
					// first non-null consult call's when there is no final call.
					if (addressImpl == null)
					{
						if (this.finalCall != null)
						{
							this.controllerAddress = this.finalCall.m_callManager.I(str4, ccnpdi.getPartition(), 1);
							this.originatorAddress = this.finalCall.m_callManager.I(str1, str3, 1);
						}
						else
						{
							for (int i = 0; this.consultCalls != null && i < this.consultCalls.Length; i++)
							{
								if (this.consultCalls[i] != null)
								{
									this.controllerAddress = this.consultCalls[i].m_callManager.I(str4, ccnpdi.getPartition(), 1);
									this.originatorAddress = this.consultCalls[i].m_callManager.I(str1, str3, 1);
									break;
								}
							}
						}
					}
					else
					{
						// The originator still comes from the final call's call manager, since a
						// match can only be found on the final call.
						this.controllerAddress = addressImpl;
						if (this.finalCall != null)
						{
							this.originatorAddress = this.finalCall.m_callManager.I(str1, str3, 1);
						}
					}
					// Without a final call, the first consult call that has a CCN call at the
					// observing address raises a new-call notification under the final global call
					// ID. The final call is then looked up again and marked as a temporary feature
					// call object.
					if (this.finalCall == null)
					{
						AddressImpl observerAddress = aco.getAddress();
						ICCNCall iccnCall = null;
						int consultIndex;
						for (consultIndex = 0; this.consultCalls != null && consultIndex < this.consultCalls.Length; consultIndex++)
						{
							if (this.consultCalls[consultIndex] != null)
							{
								iccnCall = this.consultCalls[consultIndex].getCCNCall(observerAddress);
							}
							if (iccnCall != null)
							{
								break;
							}
						}
						if (iccnCall != null)
						{
							iccnCall.setGlobalCallID(ccngcid);
							ICCNCallInfo callInfo = iccnCall.getCallInfo();
							aco.newCall(iccnCall, callInfo, iccnCall.getState(), iccnCall.getUserData(), iccnCall.getDestinationCallManagerID(), iccnCall.getDestinationType(), 9);
							this.finalCall = this.callFactory.findCall(ccngcid);
							if (this.finalCall != null)
							{
								this.finalCall.setTempFeatureCallObject(true);
							}
							if (this.provider.ctiDebugTraceEnabled())
							{
								this.provider.ctiDebugTrace(new StringBuffer().append("{ConferenceStartedEvent:received at:C:").append(observerAddress).append(" consultCallIndex=").append(consultIndex).append(" |Call:").append(this.finalCall).append("} MAKEUP NewCall [").append(" state=").append(CTITrace.callState(iccnCall.getState())).append(" cause=").append("CALLSTATECAUSE.NOERROR").append(" ]").toString());
							}
							// Afterwards the CCN call's global call ID is set back to the consult
							// call's ID.
							iccnCall.setGlobalCallID(ccngcidarr[consultIndex]);
							// A new call event that made no final call stops the method as below.
							if (this.finalCall == null)
							{
								return;
							}
						}
						else
						{
							if (this.provider.jtapiImplDebugTraceEnabled())
							{
								this.provider.jtapiImplDebugTrace(new StringBuffer().append("{ConferenceStartedEvent:received at:C:").append(observerAddress).append(" ERROR !!  CCNCall for consult call in NULL}").toString());
							}
							// No consult call had a CCN call at this address, so setup stops here
							// with no final call and nothing linked.
							return;
						}
					}
					else
					{
						// Lines are taken only from non-external connections on this very call, at
						// addresses whose party info is updatable. The contains check keeps each
						// line once.
						AddressImpl[] array = this.finalCall.getConnectedAddresses();
						for (int j = 0; array != null && j < array.Length; j++)
						{
							if (array[j] != null && array[j].isPartyInfoUpdatable())
							{
								Connection[] connections = array[j].getConnections();
								for (int k = 0; connections != null && k < connections.Length; k++)
								{
									if (connections[k].getCall() != null && connections[k].getCall().Equals(this.finalCall) && !((ConnectionImpl)connections[k]).isExternal())
									{
										ICCNCall[] calls = ((ConnectionImpl)connections[k]).getCCNCalls();
										for (int l = 0; l < calls.Length; l++)
										{
											ICCNLine line = calls[l].getLine();
											if (!this.conferenceLines.contains(line))
											{
												this.conferenceLines.addElement(line);
											}
										}
									}
								}
							}
						}
					}
					if (this.provider.jtapiDebugTraceEnabled())
					{
						this.provider.jtapiDebugTrace(new StringBuffer().append("final call count incremented = ").append(this.conferenceLines.size()).toString());
					}
					// The same collection is repeated for each consult call, adding only lines not
					// already listed.
					for (int i = 0; this.consultCalls != null && i < this.consultCalls.Length; i++)
					{
						if (this.consultCalls[i] != null)
						{
							AddressImpl[] array = this.consultCalls[i].getConnectedAddresses();
							for (int k = 0; array != null && k < array.Length; k++)
							{
								if (array[k] != null && array[k].isPartyInfoUpdatable())
								{
									Connection[] connections = array[k].getConnections();
									for (int l = 0; connections != null && l < connections.Length; l++)
									{
										if (connections[l].getCall() != null && connections[l].getCall().Equals(this.consultCalls[i]) && !((ConnectionImpl)connections[l]).isExternal())
										{
											ICCNCall[] calls = ((ConnectionImpl)connections[l]).getCCNCalls();
											for (int m = 0; m < calls.Length; m++)
											{
												ICCNLine line = calls[m].getLine();
												if (!this.conferenceLines.contains(line))
												{
													this.conferenceLines.addElement(line);
												}
											}
										}
									}
								}
							}
						}
					}
					// Example: the final call contributes lines A and B and a consult call
					// contributes A and C, so the count becomes 3.
					this.confStartEndCount = this.conferenceLines.size();
					if (this.provider.jtapiDebugTraceEnabled())
					{
						this.provider.jtapiDebugTrace(new StringBuffer().append(this).append(" confStartEndCount for ConferenceManager = ").append(this.confStartEndCount).toString());
					}
					// finalCall is set from here on: each branch above without one has returned.
					ICCNCall controllerCall = this.finalCall.getCCNCall(this.controllerAddress);
					if (controllerCall != null)
					{
						this.controllerTerminal = this.provider.findExisting(controllerCall.getDeviceName());
					}
					for (int l = 0; this.consultCalls != null && l < this.consultCalls.Length; l++)
					{
						if (this.consultCalls[l] != null)
						{
							this.consultCalls[l].m_callManager.confManagerFlag(true, this);
							this.consultCalls[l].setConferenceManager(this);
						}
					}
					// Controller and originator addresses of type ExtraProviderAddress are
					// inserted as external addresses into the final call and into every non-null
					// consult call.
					if (this.controllerAddress is ExtraProviderAddress)
					{
						if (this.finalCall != null)
						{
							this.finalCall.insertExternalAddress((ExtraProviderAddress)this.controllerAddress);
						}
						for (int l = 0; this.consultCalls != null && l < this.consultCalls.Length; l++)
						{
							if (this.consultCalls[l] != null)
							{
								this.consultCalls[l].insertExternalAddress((ExtraProviderAddress)this.controllerAddress);
							}
						}
					}
					if (this.originatorAddress is ExtraProviderAddress)
					{
						if (this.finalCall != null)
						{
							this.finalCall.insertExternalAddress((ExtraProviderAddress)this.originatorAddress);
						}
						for (int l = 0; this.consultCalls != null && l < this.consultCalls.Length; l++)
						{
							if (this.consultCalls[l] != null)
							{
								this.consultCalls[l].insertExternalAddress((ExtraProviderAddress)this.originatorAddress);
							}
						}
					}
					// The final call is linked after the consult calls, just before the start
					// event is built and delivered.
					this.finalCall.m_callManager.confManagerFlag(true, this);
					this.finalCall.setConferenceManager(this);
					this.sendConferenceStartEvent();
				}
			}
			else if (this.isConferenceChain())
			{
				this.confStartEndCount++;
			}
		}

		/// <summary>
		/// Returns true when this event finished the conference (count below 1) and false when it
		/// was ignored because lines are still outstanding. A false b1 on any event marks the whole
		/// conference failed.
		/// </summary>
		public bool conferenceEndedEvent(AddressImpl ai, ICCNLine iccnl, int i, bool b1, bool b2, ICCNCall[] iccncarr)
		{
			// The decrement comes first, so even an event for a line not in startedLines lowers
			// the count.
			this.confStartEndCount--;
			if (this.startedLines != null)
			{
				this.startedLines.removeElement(iccnl);
				this.conferenceLines.removeElement(iccnl);
			}
			// In chain mode only the final call's completion condition is set. There is no end
			// event, no failed-call list and no unlinking.
			if (this.isConferenceChain() && this.confStartEndCount < 1)
			{
				if (this.finalCall != null && this.finalCall.m_conditionConferenceDone != null)
				{
					this.finalCall.m_conditionConferenceDone.set();
				}
				return true;
			}
			this.conferenceFailed = this.conferenceFailed || !b1;
			// Failed calls are recomputed on each non-chain ended event, so the end event carries
			// the result from the last one.
			this.processCallStateIdle(ai, iccncarr);
			if (this.confStartEndCount < 1)
			{
				this.sendConferenceEndEvent(!this.conferenceFailed);
				if (this.finalCall != null)
				{
					Connection[] connections = this.finalCall.getConnections();
					if (connections != null && connections.Length > 2)
					{
						this.finalCall.m_callManager.setB(true);
					}
				}
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace(new StringBuffer().append("{ConferenceEndedEvent:received at: ").append(ai).append("  ConferenceStatus = ").append(!this.conferenceFailed ? "ConferneceSuccessful" : "ConferenceFailed").toString());
				}
				return true;
			}
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("{ConferenceEndedEvent:received at:").append(ai).append(" Ingoring this event as confStartEndCount = ").append(this.confStartEndCount).append(" }").toString());
			}
			return false;
		}

		/// <summary>
		/// Builds and delivers a single start event. The observer list is created fresh here and
		/// reused by the end event.
		/// </summary>
		private void sendConferenceStartEvent()
		{
			this.observers = new ArrayList();
			this.setConnectionIDs();
			ArrayList vectorLight = new ArrayList();
			// Terminal connections on the controller terminal name are sorted by call control
			// state: 98 replaces talkingTerminalConnection and 99 is added to the held list. The
			// final call is scanned after the consult calls, so a 98 match there takes the talking
			// slot.
			for (int i = 0; this.consultCalls != null && i < this.consultCalls.Length; i++)
			{
				if (this.consultCalls[i] != null)
				{
					Enumeration enumeration = this.consultCalls[i].m_callManager.C();
					while (enumeration != null && enumeration.hasMoreElements())
					{
						TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)enumeration.nextElement();
						string name = terminalConnectionImpl.getTerminal().getName();
						if (name != null && java.lang.String.instancehelper_equalsIgnoreCase(name, this.controllerTerminalName))
						{
							if (terminalConnectionImpl.getCallControlState() == 98)
							{
								this.talkingTerminalConnection = terminalConnectionImpl;
							}
							else if (terminalConnectionImpl.getCallControlState() == 99)
							{
								vectorLight.addElement(terminalConnectionImpl);
							}
						}
					}
				}
			}
			if (this.finalCall != null)
			{
				Enumeration enumeration = this.finalCall.m_callManager.C();
				while (enumeration != null && enumeration.hasMoreElements())
				{
					TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)enumeration.nextElement();
					string name = terminalConnectionImpl.getTerminal().getName();
					if (name != null && java.lang.String.instancehelper_equalsIgnoreCase(name, this.controllerTerminalName))
					{
						if (terminalConnectionImpl.getCallControlState() == 98)
						{
							this.talkingTerminalConnection = terminalConnectionImpl;
						}
						else if (terminalConnectionImpl.getCallControlState() == 99)
						{
							vectorLight.addElement(terminalConnectionImpl);
						}
					}
				}
			}
			// heldTerminalConnections stays null when no 99 match was found.
			if (vectorLight.size() > 0)
			{
				this.heldTerminalConnections = new TerminalConnection[vectorLight.size()];
				vectorLight.copyInto(this.heldTerminalConnections);
			}
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(this.toString());
			}
			EventVector eventVector = new EventVector();
			// The event carries the final call only when one exists; otherwise the constructor
			// without it is used.
			if (this.finalCall != null)
			{
				eventVector.addElement(new CalranexConferenceStartEvImpl(this.finalCall, 100, 129, this.consultCalls, this.heldTerminalConnections, this.talkingTerminalConnection, this.originatorAddress, this.controllerAddress, this.controllerTerminalName));
			}
			else
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					for (int j = 0; this.consultCalls != null && j < this.consultCalls.Length; j++)
					{
						this.provider.jtapiImplDebugTrace(new StringBuffer().append("[ ConsultCall[").append(j).append("] = ").append(this.consultCalls[j]).append("]").toString());
					}
					this.provider.jtapiImplDebugTrace("CalranexConferenceStartEv event.");
				}
				eventVector.addElement(new CalranexConferenceStartEvImpl(100, 129, this.consultCalls, this.heldTerminalConnections, this.talkingTerminalConnection, this.originatorAddress, this.controllerAddress, this.controllerTerminalName));
			}
			((EvImpl)eventVector.firstElement()).markNewMetaEvent();
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[Controller=").append(this.originatorAddress).append(" Requestor=").append(this.controllerAddress).append("] CalranexConferenceStartEv event.").toString());
			}
			// Observers of all consult calls and of the final call are gathered into one list.
			for (int j = 0; this.consultCalls != null && j < this.consultCalls.Length; j++)
			{
				if (this.consultCalls[j] != null)
				{
					this.observers.addConditionally(this.consultCalls[j].m_observers.keys());
				}
			}
			if (this.finalCall != null)
			{
				this.observers.addConditionally(this.finalCall.m_observers.keys());
			}
			int isize = 0;
			// The event is delivered once, through the first non-null consult call. It goes
			// through the final call only when there is no such consult call, and isize records
			// that delivery already happened.
			for (int j = 0; this.consultCalls != null && j < this.consultCalls.Length; j++)
			{
				if (this.consultCalls[j] != null)
				{
					this.consultCalls[j].deliverEvents(new JtapiCallEventSet(eventVector.elements()), this.observers);
					isize = 1;
					break;
				}
			}
			if (isize == 0 && this.finalCall != null)
			{
				this.finalCall.deliverEvents(new JtapiCallEventSet(eventVector.elements()), this.observers);
			}
		}

		public bool isConferenceChain()
		{
			return this.conferenceChain;
		}

		/// <summary>
		/// Works out which consult calls did not join. Candidates are the non-null consult calls
		/// whose state is not 34. When the ended event came from the controller address, each
		/// listed CCN call whose call is known is removed from the candidates and passed to I(...)
		/// on that call's manager. Example: consults X (state 34), Y and Z, with Y reported by the
		/// controller, gives failedCalls {Z}.
		/// </summary>
		private void processCallStateIdle(AddressImpl address, ICCNCall[] calls)
		{
			ArrayList vectorLight = new ArrayList();
			for (int i = 0; this.consultCalls != null && i < this.consultCalls.Length; i++)
			{
				if (this.consultCalls[i] != null && this.consultCalls[i].getState() != 34)
				{
					vectorLight.addElement(this.consultCalls[i]);
				}
			}
			if (address.Equals(this.controllerAddress) && calls != null)
			{
				for (int i = 0; i < calls.Length; i++)
				{
					if (calls[i] != null)
					{
						CallImpl callImpl = this.callFactory.findCall(calls[i].getGlobalCallID());
						if (callImpl != null)
						{
							vectorLight.removeElement(callImpl);
							JTAPICallInfo callInfo = callImpl.m_callManager.getJTAPICallInfo(calls[i]);
							callImpl.m_callManager.I(calls[i], 1, 100, address, null, 9, callInfo);
							this.provider.jtapiImplDebugTrace(new StringBuffer().append("ConfereceManager.processCallStateIdle: Clearing CCNCall ").append(calls[i]).toString());
						}
					}
				}
			}
			if (vectorLight.size() > 0)
			{
				this.failedCalls = new CallImpl[vectorLight.size()];
				vectorLight.copyInto(this.failedCalls);
			}
			else
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace("{ConferenceManager:ProcessCallStateIdle: There is no failed Calls}");
				}
				this.failedCalls = null;
			}
		}

		/// <summary>
		/// Settles the final call, sends the end event and unlinks each call from this manager.
		/// </summary>
		private void sendConferenceEndEvent(bool b1)
		{
			int num = b1 ? 1 : 0;
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[ FinalCall=").append(this.finalCall).append(" ]CalranexConferenceEndEv event.").append("Success=").append(num != 0).toString());
			}
			// On failure, a temporary final call is passed to I(12) on its call manager. On
			// success, the CCN calls of its cne connections whose state is not 1 and whose global
			// call ID differs from the final call's are each passed to I(...).
			if (this.finalCall != null && this.finalCall.getTempFeatureCallObject() && num == 0)
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace("ConferenceManager:SendConferenceEndEvent  Clearing the finalCall as no GCIDChangedEv is  received");
				}
				this.finalCall.m_callManager.I(12);
			}
			else if (this.finalCall != null && this.finalCall.getTempFeatureCallObject() && this.finalCall.m_callManager.cne.size() != 0)
			{
				Enumeration enumeration = this.finalCall.m_callManager.cne.elements();
				while (enumeration.hasMoreElements())
				{
					ConnectionImpl connectionImpl = (ConnectionImpl)enumeration.nextElement();
					ICCNCall[] array = connectionImpl.getCCNCalls();
					for (int i = 0; array != null && i < array.Length; i++)
					{
						if (array[i] != null && array[i].getState() != 1 && !array[i].getGlobalCallID().equals(this.finalCall.m_globalCallID))
						{
							this.finalCall.m_callManager.I(array[i], 1, 100, (AddressImpl)connectionImpl.getAddress(), null, 9, this.finalCall.m_callManager.getJTAPICallInfo(array[i]));
						}
					}
				}
			}
			// Connection IDs are dropped here, so getConferencedConnID returns null after the end
			// event.
			this.conferencedConnIds = null;
			EventVector eventVector = new EventVector();
			eventVector.addElement(new CalranexConferenceEndEvImpl(this.finalCall, 100, 129, this.consultCalls, this.heldTerminalConnections, this.talkingTerminalConnection, this.originatorAddress, this.controllerAddress, num != 0, this.failedCalls));
			((EvImpl)eventVector.firstElement()).markNewMetaEvent();
			// The end event goes only to observers gathered by the start event; when none were
			// gathered nothing is delivered.
			if (this.observers != null && !this.observers.isEmpty())
			{
				if (this.provider.jtapiDebugTraceEnabled())
				{
					this.provider.jtapiDebugTrace(new StringBuffer().append("Sending conference end event to ").append(this.observers.size()).append(" observers.").toString());
				}
				this.finalCall.deliverEvents(new JtapiCallEventSet(eventVector.elements()), this.observers);
			}
			// The final call's completion condition is set here as well as on the chain path of
			// conferenceEndedEvent.
			if (this.finalCall != null && this.finalCall.m_conditionConferenceDone != null)
			{
				this.finalCall.m_conditionConferenceDone.set();
			}
			// Consult calls are unlinked first, with isPCConferenceCall cleared, then the final
			// call.
			if (this.consultCalls != null)
			{
				for (int i = 0; i < this.consultCalls.Length; i++)
				{
					if (this.consultCalls[i] != null)
					{
						this.consultCalls[i].isPCConferenceCall = false;
						this.consultCalls[i].setConferenceManager(null);
						this.consultCalls[i].m_callManager.confManagerFlag(false, null);
					}
				}
			}
			this.finalCall.setConferenceManager(null);
			this.finalCall.m_callManager.confManagerFlag(false, null);
		}

		/// <summary>
		/// Fills conferencedConnIds from the consult calls' connected addresses. An address present
		/// on several consult calls keeps the ID from the last one.
		/// </summary>
		public void setConnectionIDs()
		{
			if (this.consultCalls != null)
			{
				for (int i = 0; i < this.consultCalls.Length; i++)
				{
					if (this.consultCalls[i] != null)
					{
						AddressImpl[] array = this.consultCalls[i].getConnectedAddresses();
						for (int j = 0; array != null && j < array.Length; j++)
						{
							ConnectionImpl connectionImpl = (ConnectionImpl)this.consultCalls[i].getConnection(array[j]);
							if (connectionImpl != null)
							{
								this.conferencedConnIds.put(array[j], connectionImpl.getConnectionID());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// One-line summary used in traces. Null members print as null, and consult calls are
		/// joined with no separator.
		/// </summary>
		public override string toString()
		{
			StringBuffer stringBuffer = new StringBuffer(256);
			stringBuffer.append("CM:");
			stringBuffer.append(" Consults=");
			if (this.consultCalls != null)
			{
				for (int i = 0; i < this.consultCalls.Length; i++)
				{
					if (this.consultCalls[i] != null)
					{
						stringBuffer.append(this.consultCalls[i].toString());
					}
				}
			}
			else
			{
				stringBuffer.append("null");
			}
			stringBuffer.append(" Final=");
			if (this.finalCall != null)
			{
				stringBuffer.append(this.finalCall.toString());
			}
			else
			{
				stringBuffer.append("null");
			}
			stringBuffer.append(" HeldCtrls=");
			if (this.heldTerminalConnections != null)
			{
				for (int i = 0; i < this.heldTerminalConnections.Length; i++)
				{
					if (this.heldTerminalConnections[i] != null)
					{
						stringBuffer.append(new StringBuffer().append(" #").append(i).toString());
						stringBuffer.append(this.heldTerminalConnections[i]);
					}
				}
			}
			else
			{
				stringBuffer.append("null");
			}
			stringBuffer.append(" TalkingCtrl=");
			if (this.talkingTerminalConnection != null)
			{
				stringBuffer.append(this.talkingTerminalConnection);
			}
			else
			{
				stringBuffer.append("null");
			}
			stringBuffer.append(" CtrlAddr=");
			if (this.controllerAddress != null)
			{
				stringBuffer.append(this.controllerAddress.toPrintString());
			}
			else
			{
				stringBuffer.append("null");
			}
			stringBuffer.append(" Orig=");
			if (this.originatorAddress != null)
			{
				stringBuffer.append(this.originatorAddress.toPrintString());
			}
			else
			{
				stringBuffer.append("null");
			}
			return stringBuffer.toString();
		}

		/// <summary>
		/// The count starts at 0 so the first started event runs setup. The call factory is taken
		/// from the provider.
		/// </summary>
		internal ConferenceManager(ProviderImpl provider, int conferenceId)
		{
			this.originatorAddress = null;
			this.controllerAddress = null;
			this.controllerTerminal = null;
			this.secondTerminal = null;
			this.conferencedConnIds = new Hashtable();
			this.conferenceState = 0;
			this.heldTerminalConnections = null;
			this.talkingTerminalConnection = null;
			this.firstConnectionId = null;
			this.secondConnectionId = null;
			this.failedCalls = null;
			this.conferenceFailed = false;
			this.conferenceChain = false;
			this.conferenceLines = new ArrayList();
			this.startedLines = new ArrayList();
			this.provider = provider;
			this.conferenceId = conferenceId;
			this.callFactory = provider.Get_callFactory();
			this.confStartEndCount = 0;
		}

		/// <summary>
		/// Counts i equal to 1 plus each 1 in iarr, and returns true as soon as the count reaches 2
		/// inside the loop. Otherwise it returns true when the final call or any consult call
		/// already has a conference chain. Example: i = 1 and iarr = {0, 1} reaches 2 at j = 1, so
		/// true. With i = 1 and an empty iarr the result is false unless a chain already exists.
		/// </summary>
		public bool isConferenceChainScenario(int i, int[] iarr, CallImpl ci, CallImpl[] ciarr)
		{
			int num = 0;
			if (i == 1)
			{
				num++;
			}
			for (int j = 0; iarr != null && j < iarr.Length; j++)
			{
				if (iarr[j] == 1)
				{
					num++;
				}
				if (num == 2)
				{
					return true;
				}
			}
			if (ci != null && ci.getConferenceChain() != null)
			{
				return true;
			}
			for (int j = 0; ciarr != null && j < ciarr.Length; j++)
			{
				if (ciarr[j] != null && ciarr[j].getConferenceChain() != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Counts down for an idle line that is in conferenceLines but never sent a started event,
		/// so such lines can still bring the count to zero. Lines with started events are left to
		/// conferenceEndedEvent. The count is not lowered below zero here, and at zero the end
		/// event is sent with the current success state.
		/// </summary>
		public void handleIdleEventForConfCount(ICCNCall iccnc)
		{
			if (!this.conferenceLines.isEmpty() || !this.startedLines.isEmpty())
			{
				if (iccnc != null && iccnc.getLine() != null && this.conferenceLines.contains(iccnc.getLine()) && !this.startedLines.contains(iccnc.getLine()))
				{
					if (this.confStartEndCount > 0)
					{
						this.confStartEndCount--;
						this.provider.jtapiDebugTrace(new StringBuffer().append("Conference Manager - decremented confStartEndCount to ").append(this.confStartEndCount).toString());
					}
					if (this.confStartEndCount == 0)
					{
						this.sendConferenceEndEvent(!this.conferenceFailed);
					}
				}
			}
		}

		/// <summary>
		/// Returns null when the map is null or empty, as it is before the start event and after
		/// the end event.
		/// </summary>
		public ConnectionIDImpl getConferencedConnID(AddressImpl ai)
		{
			if (this.conferencedConnIds != null && !this.conferencedConnIds.isEmpty())
			{
				return (ConnectionIDImpl)this.conferencedConnIds.get(ai);
			}
			return null;
		}

		internal AddressImpl getControllerAddress()
		{
			return this.controllerAddress;
		}
	}
}
