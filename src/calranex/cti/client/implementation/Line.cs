using com.calranex.cti.protocol;
using java.lang;
using java.util;

namespace com.calranex.cti.client.implementation
{
	/// <summary>
	/// One line (directory number and partition) of a device, or a park number: its settings as
	/// the CTI manager reports them, its calls, and the requests an application makes on it once it
	/// is open. Its events and its calls' events reach the ICCNLineEvents observer given to Open.
	/// </summary>
	[IKVM.Attributes.SourceFile("CTQF")]
	public sealed class Line : Object, ICCNLine
	{
		private readonly Provider provider;
		private readonly Device device;
		private readonly string name;
		private readonly string partition;
		private readonly bool realDevice;
		private readonly bool parkDN;
		private readonly com.calranex.cti.util.ArrayList calls = new com.calranex.cti.util.ArrayList();
		/// <summary>
		/// Settings last passed to update. It starts as an empty LineInfo, so the getters that read
		/// it have an object before the first update. associatedInfoChanged also writes into it
		/// directly.
		/// </summary>
		private LineInfo info = new LineInfo();
		/// <summary>
		/// Sticky once update sees a restricted LineInfo, and only setIsRestricted can clear it.
		/// Open refuses to run while it is set.
		/// </summary>
		private bool restricted;
		/// <summary>
		/// Whether ReOpen may reopen this line; disableReOpen clears it and each successful Open
		/// sets it again.
		/// </summary>
		private bool reOpenEnabled = true;
		/// <summary>
		/// UNKNOWN until a service event arrives, and reset to UNKNOWN whenever the line closes.
		/// </summary>
		private int state = LINESTATE.UNKNOWN;
		private int autoAcceptStatus;
		/// <summary>
		/// Current intercom target and its labels. They are filled from the first LineInfo that
		/// update sees while the number is null, then replaced by LineIntercomTargetChangedEvent.
		/// The getDefault getters read the LineInfo values instead.
		/// </summary>
		private string intercomTargetNumber;
		private string intercomTargetAsciiLabel;
		private string intercomTargetUnicodeLabel;
		/// <summary>
		/// Forwarding last reported by a LineCallForwardChangedEvent; null until one arrives, and
		/// never changed by SetCallForward.
		/// </summary>
		private CCNCallForwardInformation[] forwarding;
		/// <summary>
		/// Set by Open and cleared by closed. ReOpen and outOfService take a non-null observer as
		/// the sign that the line is or was open.
		/// </summary>
		private ICCNLineEvents observer;
		/// <summary>
		/// Null while the line is closed; isOpen and openHandle go by this field alone.
		/// </summary>
		internal LineHandle handle;

		/// <summary>
		/// Only stores its arguments, so the line has no handle and takes no requests until Open.
		/// </summary>
		internal Line(Provider provider, Device device, string name, string partition, bool realDevice, bool parkDN)
		{
			this.provider = provider;
			this.device = device;
			this.name = name;
			this.partition = partition;
			this.realDevice = realDevice;
			this.parkDN = parkDN;
		}

		public override string toString()
		{
			// Renders as name, colon, partition: a name 1001 with partition P gives 1001:P.
			return new StringBuffer().append(name).append(":").append(partition).toString();
		}

		/// <summary>Takes the line's settings from the device's line list.</summary>
		internal void update(LineInfo lineInfo)
		{
			// The whole LineInfo is swapped in, so a voice mail pilot that associatedInfoChanged
			// wrote into the old one survives only if the new one carries it too.
			info = lineInfo;
			// OR-ing keeps restriction sticky: with restricted already true, a later LineInfo
			// whose isRestricted is false still leaves it true.
			restricted = restricted || lineInfo.isRestricted;
			// Seeds the intercom target only while none is known. A target set by a
			// LineIntercomTargetChangedEvent is therefore not overwritten by the configured
			// default on later updates.
			if (intercomTargetNumber == null)
			{
				intercomTargetNumber = lineInfo.intercomTargetNumber;
				intercomTargetAsciiLabel = lineInfo.intercomTargetAsciiLabel;
				intercomTargetUnicodeLabel = lineInfo.intercomTargetUnicodeLabel;
			}
		}

		private LineHandle openHandle()
		{
			// Reads the field once, so the null check and the returned value refer to the same
			// handle even if closed clears the field meanwhile.
			LineHandle current = handle;
			if (current == null)
			{
				throw new CCNException(-1932787599, "Line is not open");
			}
			return current;
		}

		/// <summary>
		/// Opens the line on the CTI manager. The line map stays locked until the handle is recorded,
		/// so the line's first events, which the event thread looks up by handle, find it.
		/// </summary>
		public void Open(ICCNLineEvents iccnle)
		{
			// Checked before any request goes out; the flag can come from update or from
			// setIsRestricted.
			if (restricted)
			{
				throw new CCNException(-1932787502, "Line is restricted");
			}
			lock (provider.lineMap)
			{
				// If invoke throws, the observer, the handle, reOpenEnabled and the map are all
				// left as they were.
				LineOpenResponse response = (LineOpenResponse)provider.invoke(new LineOpenRequest(provider.getRequestID(), device.getName(), name, partition), "LineOpenResponse");
				// The observer is recorded inside the lock before the handle is added to the map,
				// so events found through the map already see this observer.
				observer = iccnle;
				// A successful Open undoes disableReOpen, so the line takes part in reconnect
				// handling again.
				reOpenEnabled = true;
				handle = new LineHandle(response.lineCallManagerID, response.lineID);
				provider.lineMap.addLine(this, handle);
			}
		}

		/// <summary>After the provider reconnects, opens again a line that was open.</summary>
		internal void ReOpen()
		{
			// A null observer means the line was never opened or has been closed, so nothing is
			// reopened.
			if (observer != null && reOpenEnabled)
			{
				// Clearing the old handle makes requests fail in openHandle until the new one is
				// recorded. If Open then throws, the observer stays set, so a later ReOpen can try
				// again.
				handle = null;
				Open(observer);
			}
		}

		internal void disableReOpen()
		{
			reOpenEnabled = false;
		}

		public void Close()
		{
			LineHandle current = openHandle();
			// If the close request throws, closed is never reached and the line keeps its handle
			// and its map entry.
			provider.invoke(new LineCloseRequest(provider.getRequestID(), current.session, current.lineId), "LineCloseResponse");
			// Passing false keeps the observer from hearing of a close the application made
			// itself; LINECLOSEREASON.UNKNOWN is given as the reason.
			closed(LINECLOSEREASON.UNKNOWN, false);
		}

		/// <summary>The line is closed: it leaves the line map and, when notify is set, the observer hears it.</summary>
		internal void closed(int reason, bool notify)
		{
			// Captured before the field is cleared, so the LineClosed callback below still reaches
			// the old observer.
			ICCNLineEvents events = observer;
			// The calls list is left as it is; only the map entry, handle, observer and state are
			// reset here.
			provider.lineMap.removeLine(this);
			handle = null;
			observer = null;
			state = LINESTATE.UNKNOWN;
			if (notify && events != null)
			{
				events.LineClosed(this, reason);
			}
		}

		internal void outOfService(int reason)
		{
			// Ignored for a line with no observer, so state becomes OUT_OF_SERVICE only while the
			// line is open.
			if (observer != null)
			{
				state = LINESTATE.OUT_OF_SERVICE;
				observer.LineOutOfService(this, reason);
			}
		}

		public bool isOpen()
		{
			return handle != null;
		}

		public string getName()
		{
			return name;
		}

		public string getPartition()
		{
			return partition;
		}

		internal Device getOwner()
		{
			return device;
		}

		public ICCNDevice getDevice()
		{
			return device;
		}

		internal ICCNLineEvents getObserver()
		{
			return observer;
		}

		internal Provider getProvider()
		{
			return provider;
		}

		/// <summary>An event of this line or of a new call on it, from the provider's event thread.</summary>
		internal void I(LineEvent lineEvent)
		{
			// Read once, so every branch uses the same observer even if closed runs during the
			// event. The in-service and auto-accept callbacks need only a non-null observer, while
			// the others also check their enabled flag.
			ICCNLineEvents events = observer;
			if (lineEvent is NewCallEvent)
			{
				NewCallEvent e = (NewCallEvent)lineEvent;
				// The Call and its CallInfo are made whether or not the observer takes NewCall
				// callbacks; the flag gates only the callback.
				Call call = new Call(provider, this, e.callCallManagerID, e.callLegID, new CCNGlobalCallID(e.globalCallManagerID, e.globalCallID), e.state, e.origin, e.userData, e.farEndpointType, e.farEndpointCallManagerID);
				CallInfo callInfo = call.added(e);
				if (events != null && events.getNewCallEventEnabled())
				{
					events.NewCall(call, callInfo, e.state, e.userData, e.auxData, e.farEndpointCallManagerID, e.farEndpointType, e.mediaDeviceName, e.mediaResourceId);
				}
			}
			else if (lineEvent is ExistingCallEvent)
			{
				ExistingCallEvent e = (ExistingCallEvent)lineEvent;
				// ExistingCallEvent gives no user data or far-end fields, so the Call gets null
				// and 0 for them.
				Call call = new Call(provider, this, e.callCallManagerID, e.callLegID, new CCNGlobalCallID(e.globalCallManagerID, e.globalCallID), e.state, e.origin, null, 0, 0);
				CallInfo callInfo = call.added(e);
				if (events != null && events.getExistingCallEventEnabled())
				{
					// Only the state, the reason and the rollover flag come from the event; every
					// other argument is a constant null, 0 or false.
					events.ExistingCall(call, callInfo, e.state, null, 0, 0, 0, e.reason, null, null, 0, false, false, e.consultSetupbyRollover, null, null, false, 0, null);
				}
			}
			else if (lineEvent is LineHuntCallStatusEvent)
			{
				// The hunt status goes to the CallInfo of every call on the line, walking the list
				// that EnumerateCalls builds.
				Enumeration enumeration = EnumerateCalls();
				while (enumeration.hasMoreElements())
				{
					((CallInfo)((Call)enumeration.nextElement()).getCallInfo()).updateHuntCallStatus((LineHuntCallStatusEvent)lineEvent);
				}
			}
			else if (lineEvent is LineInServiceEvent)
			{
				// State becomes IN_SERVICE even with no observer, unlike the out-of-service
				// branch, which goes through outOfService.
				state = LINESTATE.IN_SERVICE;
				if (events != null)
				{
					events.LineInService(this);
				}
			}
			else if (lineEvent is LineOutOfServiceEvent)
			{
				outOfService(((LineOutOfServiceEvent)lineEvent).reason);
			}
			else if (lineEvent is LineClosedEvent)
			{
				// Here notify is true, unlike in Close, so the observer hears of a close that the
				// CTI manager reported.
				closed(((LineClosedEvent)lineEvent).reason, true);
			}
			else if (lineEvent is LineCallForwardChangedEvent)
			{
				// Stored before the flag check, so getCtiForwarding returns it even when the
				// observer takes no forwarding callbacks. A null fwdInfo stores null.
				forwarding = toForwarding(((LineCallForwardChangedEvent)lineEvent).fwdInfo);
				if (events != null && events.getLineForwardAllStatusEnabled())
				{
					events.LineCallForwardChanged(this, forwarding);
				}
			}
			else if (lineEvent is LineTransferStartedEvent)
			{
				LineTransferStartedEvent e = (LineTransferStartedEvent)lineEvent;
				if (events != null && events.getTransferStartedEventEnabled())
				{
					// controllerName is passed twice, and the last two CCNCallID arguments are
					// built from the final and other call leg handles.
					events.LineTransferStartedEvent(this, e.transactionID, e.controllerDN, e.controllerName, new CCNGlobalCallID(e.finalGlobalCallManagerID, e.finalGlobalCallID), new CCNGlobalCallID(e.otherGlobalCallManagerID, e.otherGlobalCallID), e.finalCallType, e.otherCallType, e.bRemoteInUse, e.controllerName, 0, e.controllerPartition, e.controllerDeviceName, null, null, new CCNCallID(e.finalCallCallManagerID, e.finalCallLegID), new CCNCallID(e.otherCallCallManagerID, e.otherCallLegID));
				}
			}
			else if (lineEvent is LineTransferEndedEvent)
			{
				LineTransferEndedEvent e = (LineTransferEndedEvent)lineEvent;
				if (events != null && events.getTransferEndedEventEnabled())
				{
					// The idle calls reach the callback as Call objects produced by callsOf from
					// the event's line handle and idle call handles.
					events.LineTransferEndedEvent(this, e.transactionID, e.bSuccess, e.bRemoteInUse, callsOf(e.lineCallManagerID, e.lineID, e.idleCalls));
				}
			}
			else if (lineEvent is LineConferenceStartedEvent)
			{
				LineConferenceStartedEvent e = (LineConferenceStartedEvent)lineEvent;
				if (events != null && events.getConferenceStartedEventEnabled())
				{
					// Builds one global ID per entry in otherGlobalCallIDs, pairing index i with
					// otherGlobalCallManagerIDs[i]; two other calls give a two-entry array.
					CCNGlobalCallID[] others = new CCNGlobalCallID[e.otherGlobalCallIDs.Length];
					for (int i = 0; i < others.Length; i++)
					{
						others[i] = new CCNGlobalCallID(e.otherGlobalCallManagerIDs[i], e.otherGlobalCallIDs[i]);
					}
					events.LineConferenceStartedEvent(this, e.transactionID, e.controllerDN, e.controllerName, new CCNGlobalCallID(e.finalGlobalCallManagerID, e.finalGlobalCallID), others, e.bRemoteInUse, e.controllerName, 0, e.controllerPartition, e.requestorDN, e.requestorName, e.finalCallType, e.otherCallTypes, null, 0, new CCNPartyDnInfo(e.requestorDNInfo), e.controllerDeviceName, e.requestorDeviceName, null, null, null, null);
				}
			}
			else if (lineEvent is LineConferenceEndedEvent)
			{
				LineConferenceEndedEvent e = (LineConferenceEndedEvent)lineEvent;
				if (events != null && events.getConferenceEndedEventEnabled())
				{
					events.LineConferenceEndedEvent(this, e.transactionID, e.bSuccess, e.bRemoteInUse, callsOf(e.lineCallManagerID, e.lineID, e.idleCalls), null, null, null, null);
				}
			}
			else if (lineEvent is LineAutoAcceptStatusChangedEvent)
			{
				// Stored and reported with no enabled flag to check.
				autoAcceptStatus = ((LineAutoAcceptStatusChangedEvent)lineEvent).autoAcceptStatus;
				if (events != null)
				{
					events.AutoAcceptStatusChanged(this, autoAcceptStatus);
				}
			}
			else if (lineEvent is LineIntercomTargetChangedEvent)
			{
				LineIntercomTargetChangedEvent e = (LineIntercomTargetChangedEvent)lineEvent;
				// Overwrites the current target outright, unlike update, which fills it only while
				// it is null. A null target here lets the next update seed it from LineInfo again.
				intercomTargetNumber = e.targetNumber;
				intercomTargetAsciiLabel = e.asciiLabel;
				intercomTargetUnicodeLabel = e.unicodeLabel;
				if (events != null && events.getIntercomInfoChangedEnabled())
				{
					events.LineIntercomInfoChangedEv(this);
				}
			}
		}

		internal void callAdded(Call call)
		{
			calls.addElement(call);
		}

		internal void callRemoved(Call call)
		{
			calls.removeElement(call);
		}

		private static CCNCallForwardInformation[] toForwarding(CtiForwardInfo[] fwdInfo)
		{
			// A null array maps to null rather than to an empty array, so getCtiForwarding can
			// return null even after an event.
			if (fwdInfo == null)
			{
				return null;
			}
			// One output entry per input entry, in the same order; an empty array gives an empty
			// array.
			CCNCallForwardInformation[] result = new CCNCallForwardInformation[fwdInfo.Length];
			for (int index = 0; index < fwdInfo.Length; index++)
			{
				result[index] = new CCNCallForwardInformation(fwdInfo[index].fwdType, fwdInfo[index].fwdDestination, fwdInfo[index].fwdPartition);
			}
			return result;
		}

		public void Connect(CCNGlobalCallID ccngcid, string str, string str1, byte[] barr, string str2, int i, int j)
		{
			LineHandle current = openHandle();
			// The global call ID is split into its manager and call parts, and the response
			// carries nothing this method uses.
			provider.invoke(new LineMakeCallRequest(provider.getRequestID(), current.session, current.lineId, ccngcid.callManagerID, ccngcid.callID, str, str1, barr, str2, i, j), "LineMakeCallResponse");
		}

		public void SetMessageWaiting(string str, int i, bool flag, int j, int k, bool flag1, int l, int i1, bool flag2, int j1, int k1, bool flag3, int l1, int i2)
		{
			LineHandle current = openHandle();
			// Packs four groups of three values in argument order, each a flag as 0 or 1 followed
			// by two ints. For example, flag true, j 3 and k 1 start the array with 1, 3, 1.
			int[] counts = { flag ? 1 : 0, j, k, flag1 ? 1 : 0, l, i1, flag2 ? 1 : 0, j1, k1, flag3 ? 1 : 0, l1, i2 };
			provider.invoke(new LineSetMessageWaitingRequest(provider.getRequestID(), current.session, current.lineId, str, i, counts), "LineSetMessageWaitingResponse");
		}

		/// <summary>The calls of this line that the handles name and that the provider still knows.</summary>
		private ICCNCall[] callsOf(int lineCallManagerID, int lineID, CtiCallHandle[] handles)
		{
			com.calranex.cti.util.ArrayList found = new com.calranex.cti.util.ArrayList();
			// A null handles array gives an empty result rather than null.
			for (int i = 0; handles != null && i < handles.Length; i++)
			{
				// A null return skips that handle, so the result can be shorter than handles.
				Call call = provider.I(lineCallManagerID, lineID, handles[i].callManagerID, handles[i].callLegID);
				if (call != null)
				{
					found.addElement(call);
				}
			}
			// Sized to exactly the number of calls found before copying.
			ICCNCall[] result = new ICCNCall[found.size()];
			found.copyInto(result);
			return result;
		}

		public Enumeration EnumerateCalls()
		{
			// Builds a new ArrayList from the elements of calls and enumerates that list instead
			// of calls itself.
			return new com.calranex.cti.util.ArrayList((java.util.Enumeration)calls.elements()).elements();
		}

		public int getInstance()
		{
			return info.instance;
		}

		public int getState()
		{
			return state;
		}

		public bool isRestricted()
		{
			return restricted;
		}

		internal void setIsRestricted(bool b)
		{
			// The only way to clear the sticky flag that update sets.
			restricted = b;
		}

		/// <summary>Whether the line is restricted in its own configuration, apart from its device.</summary>
		internal bool isLineRestricted()
		{
			// Reads the last LineInfo only, whereas isRestricted also keeps a value set earlier by
			// update or setIsRestricted.
			return info.isRestricted;
		}

		/// <summary>Sends the event types the observer takes, one bit each in the order below.</summary>
		public void ChangeEventFilter()
		{
			LineHandle current = openHandle();
			ICCNLineEvents events = observer;
			// The position of each flag fixes its bit: index 0 is call state changes and index 17
			// is call security status. The tone flag is an int and counts as on when it is
			// non-zero.
			bool[] enabled = { events.getCallStateChangedEnabled(), events.getNewCallEventEnabled(), events.getExistingCallEventEnabled(), events.getRingEnabled(), events.getDTMFEnabled(), events.getToneChangedEnabled() != 0, events.getGlobalCallIDChangedEnabled(), events.getCallPartyInfoChangedEnabled(), events.getLineForwardAllStatusEnabled(), events.getTransferStartedEventEnabled(), events.getTransferEndedEventEnabled(), events.getConferenceStartedEventEnabled(), events.getConferenceEndedEventEnabled(), events.getCallSelectChangedEventEnabled(), events.getPrivacyChangedEventEnabled(), events.getParkStatusEventEnabled(), events.getIntercomInfoChangedEnabled(), events.getCallSecurityStatusUpdateEnabled() };
			int filter = 0;
			for (int index = 0; index < enabled.Length; index++)
			{
				// The bit index equals the position. With only call state, ring and DTMF on, bits
				// 0, 3 and 4 give 1 + 8 + 16 = 25.
				filter |= enabled[index] ? 1 << index : 0;
			}
			// The flags are read when this runs, so later changes to them reach the CTI manager
			// only through another call.
			provider.invoke(new LineSetFilterRequest(provider.getRequestID(), current.session, current.lineId, filter), "LineSetFilterResponse");
		}

		public ICCNLineInfo getInfo()
		{
			LineHandle current = openHandle();
			// Asks the CTI manager on every call rather than reading the stored LineInfo, and
			// wraps the response with this line and the provider.
			return new LineGetInfo((LineGetInfoResponse)provider.invoke(new LineGetInfoRequest(provider.getRequestID(), current.session, current.lineId), "LineGetInfoResponse"), this, provider);
		}

		public void SetCallForward(CCNCallForwardInformation[] ccncfiarr)
		{
			LineHandle current = openHandle();
			// Converts each entry into the protocol form, keeping the order; an empty array sends
			// an empty list.
			CtiForwardInfo[] fwdInfo = new CtiForwardInfo[ccncfiarr.Length];
			for (int index = 0; index < ccncfiarr.Length; index++)
			{
				fwdInfo[index] = new CtiForwardInfo();
				fwdInfo[index].fwdType = ccncfiarr[index].getForwardType();
				fwdInfo[index].fwdDestination = ccncfiarr[index].getForwardDestination();
				fwdInfo[index].fwdPartition = ccncfiarr[index].getForwardPartition();
			}
			// forwarding is not updated here; it changes only when a LineCallForwardChangedEvent
			// arrives.
			provider.invoke(new LineSetCallForwardRequest(provider.getRequestID(), current.session, current.lineId, fwdInfo), "LineSetCallForwardResponse");
		}

		public CCNCallForwardInformation[] getCtiForwarding()
		{
			return forwarding;
		}

		public void SetRingerStatus(int i)
		{
			LineHandle current = openHandle();
			provider.invoke(new LineSetRingerRequest(provider.getRequestID(), current.session, current.lineId, i), "LineSetRingerResponse");
		}

		public void UnPark(CCNGlobalCallID ccngcid, string str, string str1)
		{
			LineHandle current = openHandle();
			provider.invoke(new LineUnParkRequest(provider.getRequestID(), current.session, current.lineId, ccngcid.callManagerID, ccngcid.callID, str, str1), "LineUnParkResponse");
		}

		public void setAutoAcceptStatus(int i)
		{
			LineHandle current = openHandle();
			provider.invoke(new LineSetAutoAcceptRequest(provider.getRequestID(), current.session, current.lineId, i), "LineSetAutoAcceptResponse");
			// Stored only after the request returns, so a failing request leaves the old value; a
			// later auto-accept event can still replace it.
			autoAcceptStatus = i;
		}

		public int getAutoAcceptStatus()
		{
			return autoAcceptStatus;
		}

		public string getDisplayName()
		{
			return info.displayName;
		}

		public string getUnicodeDisplayName()
		{
			return info.unicodeDisplayName;
		}

		public int getAutoAnswerStatus()
		{
			return info.autoAnswerStatus;
		}

		public bool isIntercomLine()
		{
			return info.isIntercom;
		}

		public bool isIntercomTargetSet()
		{
			// Null and empty both count as not set.
			return intercomTargetNumber != null && intercomTargetNumber.Length > 0;
		}

		public string getDefaultIntercomTargetNumber()
		{
			return info.intercomTargetNumber;
		}

		public string getDefaultIntercomTargetAsciiLabel()
		{
			return info.intercomTargetAsciiLabel;
		}

		public string getDefaultIntercomTargetUnicodeLabel()
		{
			return info.intercomTargetUnicodeLabel;
		}

		public string getIntercomTargetNumber()
		{
			return intercomTargetNumber;
		}

		public string getIntercomTargetAsciiLabel()
		{
			return intercomTargetAsciiLabel;
		}

		public string getIntercomTargetUnicodeLabel()
		{
			return intercomTargetUnicodeLabel;
		}

		public void setIntercomInfo(string str, string str1, string str2)
		{
			LineHandle current = openHandle();
			// The local target fields stay as they are and follow only when a
			// LineIntercomTargetChangedEvent arrives.
			provider.invoke(new LineSetIntercomTargetRequest(provider.getRequestID(), current.session, current.lineId, str, str1, str2), "LineSetIntercomTargetResponse");
		}

		/// <summary>Sets the intercom target back to the line's configured default.</summary>
		public void resetIntercomTarget()
		{
			// The defaults come from the last LineInfo, and like setIntercomInfo this needs an
			// open line.
			setIntercomInfo(info.intercomTargetNumber, info.intercomTargetAsciiLabel, info.intercomTargetUnicodeLabel);
		}

		public int getRecordingConfig()
		{
			return info.recordingConfig;
		}

		public void startMonitor(CCNGlobalCallID ccngcid, string str, string str1, string str2, int i, int j, int k)
		{
			LineHandle current = openHandle();
			provider.invoke(new LineStartMonitorRequest(provider.getRequestID(), current.session, current.lineId, ccngcid.callManagerID, ccngcid.callID, str, str1, str2, i, j, k), "LineStartMonitorResponse");
		}

		public CCNGlobalCallID Pickup(int i, string str)
		{
			LineHandle current = openHandle();
			LinePickupResponse response = (LinePickupResponse)provider.invoke(new LinePickupRequest(provider.getRequestID(), current.session, current.lineId, i, str), "LinePickupResponse");
			// The picked-up call comes back only as a global ID built from the response.
			return new CCNGlobalCallID(response.globalCallManagerID, response.globalCallID);
		}

		public string getPickupGroupNumber()
		{
			return info.pickupGroupNumber;
		}

		public string getPickupGroupPartition()
		{
			return info.pickupGroupPartition;
		}

		public int getMaxCalls()
		{
			return info.maxCalls;
		}

		public int getBusyTrigger()
		{
			return info.busyTrigger;
		}

		public string getAsciiLabel()
		{
			return info.asciiLabel;
		}

		public string getUnicodeLabel()
		{
			return info.unicodeLabel;
		}

		public string getVMPilotDN()
		{
			return info.voiceMailPilot;
		}

		/// <summary>The CTI manager reports a new voice mail pilot for the line.</summary>
		internal void associatedInfoChanged(string voiceMailPilot)
		{
			// Written into the current LineInfo, so getVMPilotDN returns it until update swaps in
			// another LineInfo.
			info.voiceMailPilot = voiceMailPilot;
			// Unlike most callbacks, this one checks no enabled flag, only that an observer is
			// set.
			if (observer != null)
			{
				observer.LineAssociatedInfoChanged(this, voiceMailPilot);
			}
		}
	}
}
