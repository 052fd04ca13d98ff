/*
 * Keeps one address's CTI lines across every terminal it appears on, with each line's open,
 * in-service and restricted status, and turns line callbacks into address events for registered
 * observers. A line is recorded by addLine and opened by openLine, which hands it to the
 * AddressCallObserver. It then changes state through the lineOpened, lineClosed, lineInService and
 * lineOutOfService callbacks, and leaves through removeLine or removeTerminal. Adding an address
 * or call observer opens lines and replays current state; removing one may close lines and turn
 * call events off once nothing observes. Feature requests go to the first in-service line or to a
 * given terminal's line, and CTI errors become JTAPI exceptions through the provider's exception
 * handler.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.calranex.jtapi
{
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	using ThrowsAttribute = IKVM.Attributes.ThrowsAttribute;
	using util = com.calranex.cti.util;

	/// <summary>
	/// Address implementation that also accepts call observers. terminalLines, lineTerminals and
	/// lineOpenStates are filled together in addLine and emptied together in removeLine and
	/// removeTerminal, so a line known to one of them is normally known to all three.
	/// </summary>
	[SourceFile("CTQF"), Implements(new string[]{"com.calranex.jtapi.CallObservable"})]
	public class IntraProviderAddress : AddressImpl, CallObservable
	{
		// Terminal to CTI line on that terminal; the reverse of lineTerminals. Its keys drive
		// getTerminals, openAllLines, closeAllLines, notifyTerminals and the setMessageWaiting
		// loop.
		[Modifiers(Modifiers.Final)]
		internal java.util.Hashtable terminalLines;

		// Created once in the constructor through the overridable createCallObserver. openLine and
		// closeLine add lines to it and remove them, and its active flag decides whether call
		// events are currently enabled.
		[Modifiers(Modifiers.Final)]
		internal AddressCallObserver callObserver;

		// Address observers as registered by the application; events never go to these directly
		// but to the matching proxies in addressObserverProxies.
		[Modifiers(Modifiers.Final)]
		internal util.ArrayList addressObservers;

		// Provider proxies for the address observers; deliverEvents walks this list under its own
		// lock. An entry is removed by asking the provider for the observer's existing proxy, not
		// by its position in the list.
		[Modifiers(Modifiers.Final)]
		internal util.ArrayList addressObserverProxies;

		// Address-level call observers; a non-empty list is what hasCallObservers reports, and
		// that keeps lines open and call events enabled.
		[Modifiers(Modifiers.Final)]
		internal util.ArrayList callObservers;

		// Provider call-observer proxies kept beside callObservers, always changed under both
		// locks in the order callObservers then callObserverProxies.
		internal util.ArrayList callObserverProxies;

		internal util.ArrayList forwardingList;

		// Lines currently in service, in the order they were added. Forwarding, message waiting
		// and message summary act on the first element only, and setLineServiceState sets
		// addressState to 0 when a removal empties it.
		internal util.ArrayList inServiceLines;

		// Line to terminal. getTerminal, getLines and getallLines read it, and
		// isOnTerminalwithSharedLines treats more than one entry as a shared line.
		internal java.util.Hashtable lineTerminals;

		// Line to Boolean open flag. addLine enters false, closeLine and lineClosed enter false,
		// and lineOpened is the only place that enters true.
		internal java.util.Hashtable lineOpenStates;

		internal extensions.CalranexPickupGroup pickupGroup;

		// Lines reported as restricted; openLine skips them. When its size equals the non-zero
		// size of lineOpenStates, addObserver and addCallObserver refuse the request.
		internal util.ArrayList restrictedLines;

		// 1 while the address is in service and 0 otherwise; written only by setLineServiceState
		// and read by getState, getRegistrationState and isInService.
		internal int addressState;

		// Last voice-mail pilot reported through LineAssociatedInfoChanged, kept to suppress
		// repeat events. It starts as a fixed string, so the first report of any other value, null
		// or empty included, produces an event.
		internal string voiceMailPilot;

		// Per-address event filter. It stays null until after the call observer is built,
		// setFilter copies into it, and getFilter hands out only clones.
		private CalranexAddrEvFilterImpl eventFilter;


		// Marks the line open. No other method sets the flag to true, so a line handed over by
		// openLine counts as open for isAnyLineOpen only after this runs. Synchronized on this,
		// like lineClosed, openLine and closeLine.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void lineOpened(com.calranex.cti.client.ICCNLine line)
		{
			lineOpenStates.put(line, new java.lang.Boolean(true));
		}

		// Turns a forwarding change into a forwarding event sent to every address observer,
		// without consulting the event filter. Only the first entry is read: a forward type other
		// than 0 gives a one-element array holding its destination with type 1. A null array, an
		// empty array or type 0 sends the event with a null forwarding array.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void lineCallForwardChanged(com.calranex.cti.client.CCNCallForwardInformation[] ccncfiarr)
		{
			javax.telephony.callcontrol.CallControlForwarding[] forwarding = null;
			if (ccncfiarr != null && ccncfiarr.Length > 0 && ccncfiarr[0].getForwardType() != 0)
			{
				forwarding = new javax.telephony.callcontrol.CallControlForwarding[1];
				forwarding[0] = new javax.telephony.callcontrol.CallControlForwarding(ccncfiarr[0].getForwardDestination(), 1);
			}
			// Each event method here builds a one-element list and wraps its enumeration in a
			// JtapiAddressEventSet, so observers receive one set per change.
			util.ArrayList events = new util.ArrayList();
			CallCtlAddrFwdEvImpl ev = new CallCtlAddrFwdEvImpl(this, forwarding);
			ev.markNewMetaEvent();
			events.addElement(ev);
			deliverEvents(new JtapiAddressEventSet(events.elements()));
		}

		// Always marks the line closed, but drops it from service and reports it only if it was in
		// service. Closing a line that never came into service therefore sends no event. The cause
		// is passed through to the out-of-service event.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void lineClosed(com.calranex.cti.client.ICCNLine line, int cause)
		{
			lineOpenStates.put(line, new java.lang.Boolean(false));
			if (inServiceLines.contains(line))
			{
				setLineServiceState(line, 0);
				notifyOutOfService(line, cause);
			}
		}

		// Needs a non-null line that is not yet listed and whose getState is 1. The contains check
		// keeps duplicates out, since setLineServiceState appends without checking. addressState
		// becomes 1 before the event is queued, so an observer reacting to it already sees the
		// address in service.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void lineInService(com.calranex.cti.client.ICCNLine line)
		{
			if (line != null && !inServiceLines.contains(line) && line.getState() == 1)
			{
				setLineServiceState(line, 1);
				notifyInService(line);
			}
		}

		// Same as lineClosed except that the open flag is left as it is and the method is not
		// synchronized, so an out-of-service line can still count as open.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void lineOutOfService(com.calranex.cti.client.ICCNLine line, int cause)
		{
			if (inServiceLines.contains(line))
			{
				setLineServiceState(line, 0);
				notifyOutOfService(line, cause);
			}
		}

		// Sent whatever the event filter says. The event carries the terminal found for the line
		// through lineTerminals, which is null for an unknown line, and the status value exactly
		// as given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AutoAcceptStatusChanged(com.calranex.cti.client.ICCNLine iccnl, int i)
		{
			util.ArrayList events = new util.ArrayList();
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Address [").append((object)iccnl).append("] AutoAcceptStatusChanged: Status ="
				).append(i).toString());
			}
			CalranexAddrAutoAcceptStatusChangedEvImpl.cnx();
			CalranexAddrAutoAcceptStatusChangedEvImpl ev = new CalranexAddrAutoAcceptStatusChangedEvImpl(this, getTerminal(iccnl), i);
			ev.markNewMetaEvent();
			events.addElement(ev);
			JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
			deliverEvents(eventSet);
		}

		// A line that is not an intercom line is only traced as a possible error; delivery still
		// goes ahead when the filter enables this event. Casting this to CalranexIntercomAddress
		// throws InvalidCastException unless the runtime object implements that interface. The
		// cause is 100.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void intercomInfoRestorationFailed(com.calranex.cti.client.ICCNLine line, int cause)
		{
			if (line != null && !line.isIntercomLine() && provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Possible Error: CalranexAddrIntercomInfoRestorationFailedEv : it\'s not an IntercomAddress Line ["
				).append((object)line).append("]").toString());
			}
			if (eventFilter.getCalranexAddrIntercomInfoRestorationFailedEvFilter())
			{
				util.ArrayList events = new util.ArrayList();
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("IntercomAddress [").append((object)line).append("] Target Info restoration failed"
					).toString());
				}
				CalranexAddrIntercomInfoRestorationFailedEvImpl.coh();
				CalranexAddrIntercomInfoRestorationFailedEvImpl ev = new CalranexAddrIntercomInfoRestorationFailedEvImpl("CalranexAddrIntercomInfoRestorationFailedEv", (extensions.CalranexIntercomAddress)this, 100);
				ev.markNewMetaEvent();
				events.addElement(ev);
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				deliverEvents(eventSet);
			}
		}

		// Same flow as intercomInfoRestorationFailed, for the intercom-changed event. The
		// non-intercom trace is advisory only, and the cast of this needs the
		// CalranexIntercomAddress interface.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void intercomInfoChanged(com.calranex.cti.client.ICCNLine line)
		{
			if (line != null && !line.isIntercomLine() && provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Possible Error: CalranexAddrIntercomInfoChangedEv : it\'s not an IntercomAddress Line ["
				).append((object)line).append("]").toString());
			}
			if (eventFilter.getCalranexAddrIntercomInfoChangedEvFilter())
			{
				util.ArrayList events = new util.ArrayList();
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("IntercomAddress [").append((object)line).append("] Target Info Changed").toString()
					);
				}
				CalranexAddrIntercomInfoChangedEvImpl.cog();
				CalranexAddrIntercomInfoChangedEvImpl ev = new CalranexAddrIntercomInfoChangedEvImpl("CalranexAddrIntercomInfoChangedEv", (extensions.CalranexIntercomAddress)this, 100);
				ev.markNewMetaEvent();
				events.addElement(ev);
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				deliverEvents(eventSet);
			}
		}

		// Needs a non-null line and the recording filter switched on. The event holds the line's
		// terminal, cause 100 and the new configuration value i, unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LineRecordingConfigChanged(com.calranex.cti.client.ICCNLine iccnl, int i)
		{
			if (iccnl != null && eventFilter.getCalranexAddrRecordingConfigChangedEvFilter())
			{
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append((object)iccnl).append("] Recording config Changed to "
					).append(i).toString());
				}
				util.ArrayList events = new util.ArrayList();
				CalranexAddrRecordingConfigChangedEvImpl.con();
				CalranexAddrRecordingConfigChangedEvImpl ev = new CalranexAddrRecordingConfigChangedEvImpl(this, getTerminal(iccnl), 100, i);
				ev.markNewMetaEvent();
				events.addElement(ev);
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				deliverEvents(eventSet);
			}
		}

		// Per the trace text, str1 and str2 are the old number and partition and str3 and str4 the
		// new ones; they become the old and new groups in the event. The pickupGroup field is not
		// touched here, and getPickupGroup reads the line directly.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LinePickupGroupChanged(com.calranex.cti.client.ICCNLine iccnl, string str1, string str2, string str3, string str4)
		{
			if (iccnl != null && eventFilter.getCalranexAddrPickupGroupChangedEvFilter())
			{
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append((object)iccnl).append("] Pickup Information Changed from number="
					).append(str1).append(" partition=").append(str2).append(" to number=").append(str3).append(" partition=").append(str4).append(". Address updated."
					).toString());
				}
				CalranexPickupGroupImpl oldGroup = new CalranexPickupGroupImpl(str1, str2);
				CalranexPickupGroupImpl newGroup = new CalranexPickupGroupImpl(str3, str4);
				util.ArrayList events = new util.ArrayList();
				CalranexAddrPickupGroupChangedEvImpl ev = new CalranexAddrPickupGroupChangedEvImpl(this, 100, oldGroup, newGroup);
				ev.markNewMetaEvent();
				events.addElement(ev);
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				deliverEvents(eventSet);
			}
		}

		// Fires only when the filter is on and the value differs under isSameString, and only then
		// is voiceMailPilot updated, so with the filter off the stored value goes stale. Example:
		// stored "5000" and report "" differ, so an event is sent and "" is stored; a following
		// null report is treated as the same, so nothing is sent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LineAssociatedInfoChanged(com.calranex.cti.client.ICCNLine iccnl, string str)
		{
			if (eventFilter.getCalranexAddrVoiceMailPilotChangedEvFilter() && !isSameString(voiceMailPilot, str))
			{
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append((object)iccnl).append("] VM Pilot Changed to ").append(str).toString()
					);
				}
				voiceMailPilot = str;
				util.ArrayList events = new util.ArrayList();
				CalranexAddrVoiceMailPilotChangedEvImpl ev = new CalranexAddrVoiceMailPilotChangedEvImpl(this, 100, str);
				ev.markNewMetaEvent();
				events.addElement(ev);
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				deliverEvents(eventSet);
			}
		}

		// No filter check is made here; getParkStatusEventEnabled exposes that flag to other code.
		// The cause is 110 when b is set, otherwise 100. The call is looked up by global call ID
		// and wrapped with that ID in a CallIDImpl, and the four strings pass through in order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LineParkStatusEvent(com.calranex.cti.client.ICCNLine iccnl, com.calranex.cti.client.CCNGlobalCallID ccngcid, string str1, int i, string str2, string str3, string str4, string str5, bool b)
		{
			if (iccnl != null)
			{
				int cause = 100;
				if (b)
				{
					cause = 110;
				}
				CallImpl call = provider.Get_callFactory().findCall(ccngcid);
				CallIDImpl callId = new CallIDImpl(ccngcid, call);
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append((object)iccnl).append("] Park State is ").append(com.calranex.cti.client.CTITrace.parkState(i)
					).append(" cause: ").append(cause).append(" CalranexCallID: ").append((object)callId).toString());
				}
				util.ArrayList events = new util.ArrayList();
				CalranexAddrParkStatusEvImpl.cok();
				CalranexAddrParkStatusEvImpl ev = new CalranexAddrParkStatusEvImpl(this, i, str1, callId, str2, str3, str4, str5, getTerminal(iccnl), cause);
				ev.markNewMetaEvent();
				events.addElement(ev);
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				deliverEvents(eventSet);
			}
		}

		// Needs a non-null line and the monitoring filter on. All arguments go into the event as
		// given; the trace prints i2 as the cause and i3 as the call ID.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LineMonitorTerminatedEvent(com.calranex.cti.client.ICCNLine iccnl, int i1, int i2, string str1, string str2, int i3, string str3)
		{
			if (iccnl != null && eventFilter.getCalranexAddrMonitoringTerminatedEvFilter())
			{
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append((object)iccnl).append("] Monitoring Terminated   cause: ").append(i2
					).append(" CalranexCallID: ").append(i3).toString());
				}
				util.ArrayList events = new util.ArrayList();
				CalranexAddrMonitoringTerminatedEvImpl ev = new CalranexAddrMonitoringTerminatedEvImpl(this, i1, i2, str1, str2, i3, str3);
				ev.markNewMetaEvent();
				events.addElement(ev);
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				deliverEvents(eventSet);
			}
		}

		// These four getters read the live filter flags, not a clone, so code outside this class
		// can check them before building an event.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getParkStatusEventEnabled()
		{
			return eventFilter.getCalranexAddrParkStatusEvFilter();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getIntercomInfoChangedEnabled()
		{
			return eventFilter.getCalranexAddrIntercomInfoChangedEvFilter();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getIntercomInfoRestorationFailedEnabled()
		{
			return eventFilter.getCalranexAddrIntercomInfoRestorationFailedEvFilter();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getMonitoringTerminatedEventEnabled()
		{
			return eventFilter.getCalranexAddrMonitoringTerminatedEvFilter();
		}

		// Counts only observers added to this address; call observers added on its terminals are
		// checked separately by anyTerminalObserved.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool hasCallObservers()
		{
			return !callObservers.isEmpty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool hasAddressObservers()
		{
			return !addressObservers.isEmpty();
		}

		// True when no line is recorded, false as soon as one flag is false. Example: {L1:true,
		// L2:false} gives false and an empty table gives true. The table is walked without a lock.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool allLinesOpen()
		{
			if (!lineOpenStates.isEmpty())
			{
				java.util.Enumeration states = lineOpenStates.elements();
				while (states.hasMoreElements())
				{
					java.lang.Boolean open = (java.lang.Boolean)states.nextElement();
					if (!open.booleanValue())
					{
						return false;
					}
				}
				return true;
			}
			return true;
		}

		// Lines are closed only when at least one is open and no observer of any kind remains.
		// Example: one open line, no call, terminal or address observers gives true; one remaining
		// address observer gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool shouldCloseLines()
		{
			return isAnyLineOpen() && !hasCallObservers() && !anyTerminalObserved() && !hasAddressObservers();
		}

		// An unknown terminal yields a null line and nothing happens. The finally block stores
		// false even if removeLine throws, so a line removed from the call observer is never still
		// counted open.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void closeLine(TerminalImpl terminal)
		{
			com.calranex.cti.client.ICCNLine line = getLine(terminal);
			if (line != null)
			{
				try
				{
					callObserver.removeLine(line);
				}
				finally
				{
					lineOpenStates.put(line, new java.lang.Boolean(false));
				}
			}
		}

		// The terminal must have been recorded by addLine, because its open flag is read without a
		// null check. Open and restricted lines are skipped. Unlike the one-argument form, the
		// terminal's open state is not checked. A line not yet in service first gets an
		// out-of-service event with cause 100. Call events are withheld when only address
		// observers watch. Failures are wrapped in LineOpenFailedException. The line is not marked
		// open here.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized), Throws(new string[]{"com.calranex.jtapi.LineOpenFailedException", "com.calranex.jtapi.DeviceOpenFailedException"})]
		internal void openLine(TerminalImpl terminal, IntraProviderAddress address)
		{
			com.calranex.cti.client.ICCNLine line = getLine(terminal);
			java.lang.Boolean open = (java.lang.Boolean)lineOpenStates.get(line);
			if (!open.booleanValue() && !restrictedLines.contains(line))
			{
				try
				{
					bool withCallEvents = shouldEnableCallEvents();
					if (!inServiceLines.contains(line))
					{
						notifyOutOfService(line);
					}
					callObserver.addLine(line, withCallEvents);
				}
				catch (java.lang.Exception e)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new LineOpenFailedException((new java.lang.StringBuffer()).append((object)this).append(" caught ").append((object)e).toString()
					));
				}
			}
		}

		// Same precondition and skip rules as the two-argument form. If the terminal itself is not
		// open, the line is not added here; the work goes to terminal.openAddress(this). Otherwise
		// the line is announced out of service when needed and handed to the call observer.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized), Throws(new string[]{"com.calranex.jtapi.LineOpenFailedException", "com.calranex.jtapi.DeviceOpenFailedException"})]
		internal void openLine(TerminalImpl terminal)
		{
			com.calranex.cti.client.ICCNLine line = getLine(terminal);
			java.lang.Boolean open = (java.lang.Boolean)lineOpenStates.get(line);
			if (!open.booleanValue() && !restrictedLines.contains(line))
			{
				if (!terminal.isOpen())
				{
					terminal.openAddress(this);
				}
				else
				{
					try
					{
						bool withCallEvents = shouldEnableCallEvents();
						if (!inServiceLines.contains(line))
						{
							notifyOutOfService(line);
						}
						callObserver.addLine(line, withCallEvents);
					}
					catch (java.lang.Exception e)
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new LineOpenFailedException((new java.lang.StringBuffer()).append((object)this).append(" caught ").append((object)e).toString()
						));
					}
				}
			}
		}

		// Drops the line from all three tables and from the in-service list, and returns true when
		// it was the last line. The emptiness check runs under the lineOpenStates lock that
		// addLine, removeTerminal and the restrict methods also take, so it sees the count just
		// after this removal. addressState and restrictedLines are left unchanged.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal bool removeLine(TerminalImpl terminal, com.calranex.cti.client.ICCNLine line)
		{
			bool noLinesLeft = false;
			lock (lineOpenStates)
			{
				lineOpenStates.remove(line);
				if (lineOpenStates.isEmpty())
				{
					noLinesLeft = true;
				}
			}
			terminalLines.remove(terminal);
			lineTerminals.remove(line);
			inServiceLines.removeElement(line);
			return noLinesLeft;
		}

		// a, b and c go straight to AddressImpl. eventFilter stays null until after
		// createCallObserver returns, so an override of that method, or the observer's
		// constructor, sees no filter yet.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal IntraProviderAddress(string a, string b, ProviderImpl c) : base(a, b, c)
		{
			terminalLines = new java.util.Hashtable();
			addressObservers = new util.ArrayList();
			addressObserverProxies = new util.ArrayList();
			callObservers = new util.ArrayList();
			callObserverProxies = new util.ArrayList();
			forwardingList = null;
			inServiceLines = new util.ArrayList();
			lineTerminals = new java.util.Hashtable();
			lineOpenStates = new java.util.Hashtable();
			pickupGroup = null;
			restrictedLines = new util.ArrayList();
			addressState = 0;
			voiceMailPilot = "__JTAPI__";
			eventFilter = null;
			callObserver = createCallObserver();
			eventFilter = new CalranexAddrEvFilterImpl();
		}

		// Returns null when the terminal is not on this address.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal com.calranex.cti.client.ICCNLine getLine(javax.telephony.Terminal terminal)
		{
			return (com.calranex.cti.client.ICCNLine)terminalLines.get(terminal);
		}

		// A new line starts closed, and a line the platform already reports as restricted is also
		// listed in restrictedLines. Both maps are filled after the lock is released, under the
		// method's lock on this.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void addLine(TerminalImpl terminal, com.calranex.cti.client.ICCNLine line)
		{
			lock (lineOpenStates)
			{
				lineOpenStates.put(line, new java.lang.Boolean(false));
				if (line.isRestricted())
				{
					restrictedLines.addElement(line);
				}
			}
			terminalLines.put(terminal, line);
			lineTerminals.put(line, terminal);
		}

		// Example: one open line, an inactive call observer and one address-level call observer
		// give true; with no call or terminal observers it gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool needsCallEventsEnabled()
		{
			return isAnyLineOpen() && !callObserver.isActive() && (hasCallObservers() || anyTerminalObserved());
		}

		// The active check keeps enableEvents from being sent to an observer that is already
		// active.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void enableCallEvents()
		{
			if (!callObserver.isActive())
			{
				callObserver.enableEvents();
			}
		}

		// Describes the state where only address observers remain on an open line. It does not
		// check whether events are active; disableCallEvents does that.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool needsCallEventsDisabled()
		{
			return isAnyLineOpen() && hasAddressObservers() && !hasCallObservers() && !anyTerminalObserved();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void disableCallEvents()
		{
			if (callObserver.isActive())
			{
				callObserver.disableEvents();
			}
		}

		// Returns the live table, not a copy, so callers see later changes;
		// isOnTerminalwithSharedLines reads other addresses' line counts through it.
		public java.util.Hashtable getallLines()
		{
			return lineTerminals;
		}

		internal util.ArrayList getCallObserverProxies()
		{
			return callObserverProxies;
		}

		// Returns null rather than an empty array when no terminal is recorded; the order follows
		// Hashtable enumeration, which is unspecified. The array is sized before enumerating, with
		// no lock held.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override javax.telephony.Terminal[] getTerminals()
		{
			javax.telephony.Terminal[] terminals = null;
			int index = 0;
			if (!terminalLines.isEmpty())
			{
				terminals = new javax.telephony.Terminal[terminalLines.size()];
				java.util.Enumeration keys = terminalLines.keys();
				while (keys.hasMoreElements())
				{
					terminals[index++] = (javax.telephony.Terminal)keys.nextElement();
				}
			}
			return terminals;
		}

		// Hands an InvalidStateExceptionImpl to the provider's exception handler when addressState
		// is not 1; what happens next depends on that handler.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException"})]
		internal void assertInService()
		{
			if (!isInService())
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, 0, "Address is out of service"));
			}
		}

		// Needs at least one in-service line, at least one open line and an active call observer,
		// all three together.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal sealed override bool isPartyInfoUpdatable()
		{
			return inServiceLines.size() > 0 && isAnyLineOpen() && callObserver.isActive();
		}

		internal AddressCallObserver getCallObserver()
		{
			return callObserver;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int getLineCallFilterEnabledSize()
		{
			return callObserver.getLineCallFilterEnabledSize();
		}

		// Overridable factory for the call observer. It is called from this constructor, so an
		// override runs before a subclass constructor body and before eventFilter is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual AddressCallObserver createCallObserver()
		{
			return new AddressCallObserver(this);
		}

		public sealed override int getState()
		{
			return addressState;
		}

		// For each in-service line with no CTI calls, every connection of the address that has a
		// call is passed to extConversionToIntConversion. A line that still enumerates calls
		// reports a PlatformExceptionImpl instead. The connection list covers the whole address
		// and is fetched again for each empty line, so two empty lines process the same
		// connections twice.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void clearAllCallConnections()
		{
			util.Iterator lines = inServiceLines.elements();
			while (lines.hasMoreElements())
			{
				com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
				if (!line.EnumerateCalls().hasMoreElements())
				{
					javax.telephony.Connection[] connections = getConnections();
					if (connections != null && connections.Length > 0)
					{
						for (int i = 0; i < connections.Length; i++)
						{
							ConnectionImpl connection = (ConnectionImpl)connections[i];
							CallImpl call = (CallImpl)connection.getCall();
							if (call != null)
							{
								call.m_callManager.extConversionToIntConversion(connection);
							}
						}
					}
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl("Active call exists on this address"));
				}
			}
		}

		// False for an empty table, true at the first open flag. Example: {L1:false, L2:true}
		// gives true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isAnyLineOpen()
		{
			if (!lineOpenStates.isEmpty())
			{
				java.util.Enumeration states = lineOpenStates.elements();
				while (states.hasMoreElements())
				{
					java.lang.Boolean open = (java.lang.Boolean)states.nextElement();
					if (open.booleanValue())
					{
						return true;
					}
				}
				return false;
			}
			return false;
		}

		// True when any terminal of this address has call observers; these keep lines and call
		// events alive just like address-level call observers.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool anyTerminalObserved()
		{
			java.util.Enumeration terminals = terminalLines.keys();
			while (terminals.hasMoreElements())
			{
				TerminalImpl terminal = (TerminalImpl)terminals.nextElement();
				if (terminal.hasCallObservers())
				{
					return true;
				}
			}
			return false;
		}

		// Returns false only when address observers exist and no call or terminal observers do.
		// With no observers at all it returns true, so a line opened then carries call events.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool shouldEnableCallEvents()
		{
			if (hasAddressObservers() && !hasCallObservers() && !anyTerminalObserved())
			{
				return false;
			}
			return true;
		}

		// Reports the line out of service with cause 100 to every address observer.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void notifyOutOfService(com.calranex.cti.client.ICCNLine line)
		{
			sendOutOfServiceEvent(line, 100, null);
		}

		// Closes each terminal's line in turn; each closeLine call takes the lock on this
		// separately.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void closeAllLines()
		{
			if (!terminalLines.isEmpty())
			{
				java.util.Enumeration terminals = terminalLines.keys();
				while (terminals.hasMoreElements())
				{
					closeLine((TerminalImpl)terminals.nextElement());
				}
			}
		}

		// Lets each terminal decide through closeIfUnused whether it can close itself now that
		// this address no longer needs it.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void notifyTerminals()
		{
			if (!terminalLines.isEmpty())
			{
				java.util.Enumeration terminals = terminalLines.keys();
				while (terminals.hasMoreElements())
				{
					TerminalImpl terminal = (TerminalImpl)terminals.nextElement();
					terminal.closeIfUnused();
				}
			}
		}

		// True when this address has more than one line, or any address on any of its terminals
		// has. Every such address is cast to IntraProviderAddress, so another address type would
		// throw InvalidCastException. The observer methods use the result to choose the
		// provider-wide shared-line lock.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isOnTerminalwithSharedLines()
		{
			if (lineTerminals.size() > 1)
			{
				return true;
			}
			javax.telephony.Terminal[] terminals = getTerminals();
			if (terminals != null)
			{
				for (int i = 0; i < terminals.Length; i++)
				{
					if (terminals[i] != null)
					{
						javax.telephony.Address[] addresses = terminals[i].getAddresses();
						for (int j = 0; j < addresses.Length; j++)
						{
							if (((IntraProviderAddress)addresses[j]).getallLines().size() > 1)
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		// The observer and its proxy are added under both list locks, taken in the same order as
		// in removeAddressObserver so the two cannot deadlock each other. If any line is open, the
		// new proxy alone gets a snapshot.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void addAddressObserver(javax.telephony.AddressObserver observer)
		{
			ObserverProxy proxy = provider.getObserverProxy((object)observer, (object)this);
			lock (addressObservers)
			{
				lock (addressObserverProxies)
				{
					addressObservers.addElement(observer);
					addressObserverProxies.addElement(proxy);
					if (isAnyLineOpen())
					{
						// Out-of-service events for open lines that are not in service come first,
						// then in-service events, so the new observer ends with the current state
						// of each line.
						sendOutOfServiceEvents(proxy);
						sendInServiceEvents(proxy);
					}
				}
			}
			// Lines are opened outside the list locks. If opening throws, the failure is traced
			// and the out-of-service snapshot is sent again to the new proxy only.
			try
			{
				if (!allLinesOpen())
				{
					openAllLines();
				}
			}
			catch (java.lang.Exception e)
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("caught exception during openLine "
				).append(java.lang.Throwable.instancehelper_toString(e)).toString());
				sendOutOfServiceEvents(proxy);
			}
		}

		// Uses cause 100 for the snapshot.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void sendOutOfServiceEvents(ObserverProxy proxy)
		{
			sendOutOfServiceEvents(100, proxy);
		}

		// Does nothing unless addressState is 1. Otherwise it puts one in-service event per
		// in-service line into a single set; a null proxy sends the set to all observers.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void sendInServiceEvents(ObserverProxy proxy)
		{
			if (isInService())
			{
				util.ArrayList events = new util.ArrayList();
				util.Iterator lines = inServiceLines.elements();
				while (lines.hasMoreElements())
				{
					com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
					if (provider.jtapiImplDebugTraceEnabled())
					{
						provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Address [").append((object)line).append("] in service").toString());
					}
					CalranexAddrInServiceEvImpl.cof();
					CalranexAddrInServiceEvImpl ev = new CalranexAddrInServiceEvImpl(this, getTerminal(line));
					ev.markNewMetaEvent();
					events.addElement(ev);
				}
				JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
				if ((object)proxy == null)
				{
					deliverEvents(eventSet);
				}
				else
				{
					deliverEvents(eventSet, proxy);
				}
			}
		}

		// Tries every terminal, keeping only the last exception, and reports it only if no line
		// ended up open. Example: three terminals, two fail and one line is already open, so
		// nothing is reported; if none is open, one LineOpenFailedException carries the last
		// failure.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"com.calranex.jtapi.LineOpenFailedException", "com.calranex.jtapi.DeviceOpenFailedException"})]
		internal void openAllLines()
		{
			java.lang.Exception failure = null;
			if (!terminalLines.isEmpty())
			{
				java.util.Enumeration terminals = terminalLines.keys();
				while (terminals.hasMoreElements())
				{
					try
					{
						openLine((TerminalImpl)terminals.nextElement());
					}
					catch (java.lang.Exception e)
					{
						failure = e;
					}
				}
			}
			if ((object)failure != null && !isAnyLineOpen())
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new LineOpenFailedException((new java.lang.StringBuffer()).append((object)this).append(" caught "
				).append((object)failure).toString()));
			}
		}

		// Only an observer that was registered is removed, under the same lock order as
		// addAddressObserver. The proxy's registration with the provider is dropped as well. Lines
		// are not closed here; removeObserver calls closeLinesIfUnobserved next.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void removeAddressObserver(javax.telephony.AddressObserver observer)
		{
			lock (addressObservers)
			{
				lock (addressObserverProxies)
				{
					if (addressObservers.contains(observer))
					{
						addressObservers.removeElement(observer);
						ObserverProxy proxy = provider.getExistingObserverProxy((object)observer);
						addressObserverProxies.removeElement(proxy);
						provider.removeObserverProxy(proxy.getObserver(), (object)this);
					}
				}
			}
		}

		// First branch: an open line and no observers left, so all lines are closed and terminals
		// asked to close. Second branch: every line is restricted, none is open and nothing
		// observes, so only the terminals are told. Example: two lines, both restricted and
		// closed, no observers, takes the second branch.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void closeLinesIfUnobserved()
		{
			if (shouldCloseLines())
			{
				closeAllLines();
				notifyTerminals();
			}
			else if (lineOpenStates.size() == restrictedLines.size() && !isAnyLineOpen() && !hasCallObservers() && !anyTerminalObserved() && !hasAddressObservers())
			{
				notifyTerminals();
			}
		}

		// A new observer gets a proxy and is added under both locks, taken in callObservers then
		// callObserverProxies order. Each existing connection's call then replays its state to
		// that proxy, so the observer starts out knowing the current calls.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void registerCallObserver(javax.telephony.CallObserver observer)
		{
			lock (callObservers)
			{
				lock (callObserverProxies)
				{
					if (!callObservers.contains(observer))
					{
						ObserverProxy proxy = provider.getCallObserverProxy((object)observer, (object)this);
						callObserverProxies.addElement(proxy);
						callObservers.addElement(observer);
						javax.telephony.Connection[] connections;
						if ((connections = getConnections()) != null)
						{
							for (int i = 0; i < connections.Length; i++)
							{
								CallImpl call = (CallImpl)connections[i].getCall();
								call.deliverEvent(this, proxy);
							}
						}
					}
				}
			}
			// Runs even when the observer was already registered. It opens lines, enables terminal
			// event filters where needed and turns call events on. Exceptions are only traced, so
			// addCallObserver does not fail when a line cannot be opened.
			try
			{
				openAllLines();
				java.util.Enumeration terminals = lineTerminals.elements();
				while (terminals.hasMoreElements())
				{
					TerminalImpl terminal = (TerminalImpl)terminals.nextElement();
					if (terminal.needsEventFilterEnabled())
					{
						terminal.enableEventFilter();
					}
				}
				enableCallEvents();
			}
			catch (java.lang.Exception e)
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("caught exception ").append(java.lang.Throwable.instancehelper_toString(e)
				).toString());
			}
		}

		// Removes only a registered observer, with the same lock order as registration, and drops
		// its proxy both here and at the provider. Follow-up cleanup is left to
		// callObserverRemoved.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void unregisterCallObserver(javax.telephony.CallObserver observer)
		{
			lock (callObservers)
			{
				lock (callObserverProxies)
				{
					if (callObservers.contains(observer))
					{
						callObservers.removeElement(observer);
						ObserverProxy proxy = provider.getExistingObserverProxy((object)observer);
						callObserverProxies.removeElement(proxy);
						provider.removeCallObserverProxy((object)observer, (object)this);
					}
				}
			}
		}

		// Lines are closed first so the later checks see the new state. Example: the last observer
		// goes, closeAllLines sets every flag false, needsCallEventsDisabled then returns false,
		// and tryCloseCalls runs its cleanup because no line is open. Errors from tryCloseCalls
		// are only traced.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void callObserverRemoved()
		{
			closeLinesIfUnobserved();
			java.util.Enumeration terminals = lineTerminals.elements();
			while (terminals.hasMoreElements())
			{
				TerminalImpl terminal = (TerminalImpl)terminals.nextElement();
				if (terminal.needsEventFilterDisabled())
				{
					terminal.disableEventFilter();
				}
			}
			if (needsCallEventsDisabled())
			{
				disableCallEvents();
			}
			try
			{
				tryCloseCalls();
			}
			catch (java.lang.Exception e)
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("caught exception during tryCloseCalls "
				).append(java.lang.Throwable.instancehelper_toString(e)).toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void tryCloseCalls()
		{
			if (!isAnyLineOpen() || needsCallEventsDisabled())
			{
				java.util.Enumeration lines = lineOpenStates.keys();
				while (lines.hasMoreElements())
				{
					com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
					if (!line.EnumerateCalls().hasMoreElements())
					{
						javax.telephony.Connection[] connections = getConnections();
						if (connections != null && connections.Length > 0)
						{
							for (int i = 0; i < connections.Length; i++)
							{
								ConnectionImpl connection = (ConnectionImpl)connections[i];
								CallImpl call = (CallImpl)connection.getCall();
								com.calranex.cti.client.ICCNCall ctiCall = connection.getActiveCall();
								if (ctiCall != null)
								{
									call.m_callManager.I(ctiCall, this, 0);
								}
							}
						}
					}
				}
			}
		}

		// 1 appends the line and sets the address in service. 0 removes it and sets the address
		// out of service only when the list becomes empty; other values are ignored. Example: L1
		// and L2 in service; 0 for L1 leaves addressState 1, then 0 for L2 sets it to 0. No
		// duplicate check is made on 1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setLineServiceState(com.calranex.cti.client.ICCNLine line, int inService)
		{
			if (inService == 1)
			{
				inServiceLines.addElement(line);
				addressState = 1;
			}
			else if (inService == 0)
			{
				inServiceLines.removeElement(line);
				if (inServiceLines.isEmpty())
				{
					addressState = 0;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void notifyOutOfService(com.calranex.cti.client.ICCNLine line, int cause)
		{
			sendOutOfServiceEvent(line, cause, null);
		}

		// Null when the line is not recorded; event constructors receive that null as their
		// terminal.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override javax.telephony.Terminal getTerminal(com.calranex.cti.client.ICCNLine iccnl)
		{
			return (javax.telephony.Terminal)lineTerminals.get(iccnl);
		}

		// Queues the set on every address-observer proxy while holding the proxy-list lock, so
		// proxies cannot be added or removed mid-delivery; with no proxies the set is dropped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void deliverEvents(JtapiAddressEventSet eventSet)
		{
			lock (addressObserverProxies)
			{
				if (!addressObserverProxies.isEmpty())
				{
					util.Iterator proxies = addressObserverProxies.elements();
					while (proxies.hasMoreElements())
					{
						ObserverProxy proxy = (ObserverProxy)proxies.nextElement();
						proxy.queueEvents(eventSet);
					}
				}
			}
		}

		// Sends the set to one proxy only; a null set or null proxy sends nothing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void deliverEvents(JtapiAddressEventSet eventSet, ObserverProxy proxy)
		{
			if ((object)eventSet != null && (object)proxy != null)
			{
				proxy.queueEvents(eventSet);
			}
		}

		// Builds the event even for a line that is not recorded, in which case its terminal is
		// null. A null proxy broadcasts to all observers.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void sendOutOfServiceEvent(com.calranex.cti.client.ICCNLine line, int cause, ObserverProxy proxy)
		{
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Address [").append((object)line).append("] out of service").toString());
			}
			util.ArrayList events = new util.ArrayList();
			CalranexAddrOutOfServiceEvImpl.coj();
			CalranexAddrOutOfServiceEvImpl ev = new CalranexAddrOutOfServiceEvImpl(this, cause, getTerminal(line));
			ev.markNewMetaEvent();
			events.addElement(ev);
			JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
			if ((object)proxy == null)
			{
				deliverEvents(eventSet);
			}
			else
			{
				deliverEvents(eventSet, proxy);
			}
		}

		// Collects one event per line that is open and not in service. The set is delivered even
		// when it is empty, so the target still receives a set.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void sendOutOfServiceEvents(int cause, ObserverProxy proxy)
		{
			util.ArrayList events = new util.ArrayList();
			if (!lineOpenStates.isEmpty())
			{
				java.util.Enumeration lines = lineOpenStates.keys();
				while (lines.hasMoreElements())
				{
					com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
					java.lang.Boolean open = (java.lang.Boolean)lineOpenStates.get(line);
					if ((object)open != null && open.booleanValue() && line != null && !inServiceLines.contains(line))
					{
						if (provider.jtapiImplDebugTraceEnabled())
						{
							provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Address [").append((object)line).append("] out of service").toString());
						}
						CalranexAddrOutOfServiceEvImpl.coj();
						CalranexAddrOutOfServiceEvImpl ev = new CalranexAddrOutOfServiceEvImpl(this, cause, getTerminal(line));
						ev.markNewMetaEvent();
						events.addElement(ev);
					}
				}
			}
			JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
			if ((object)proxy == null)
			{
				deliverEvents(eventSet);
			}
			else
			{
				deliverEvents(eventSet, proxy);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void notifyInService(com.calranex.cti.client.ICCNLine line)
		{
			sendInServiceEvent(line, null);
		}

		// The trace is written before the check, but an event is added only if the line is in the
		// in-service list; otherwise an empty set is delivered.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void sendInServiceEvent(com.calranex.cti.client.ICCNLine line, ObserverProxy proxy)
		{
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Address [").append((object)line).append("]  in service").toString());
			}
			util.ArrayList events = new util.ArrayList();
			if (inServiceLines.contains(line))
			{
				CalranexAddrInServiceEvImpl.cof();
				CalranexAddrInServiceEvImpl ev = new CalranexAddrInServiceEvImpl(this, getTerminal(line));
				ev.markNewMetaEvent();
				events.addElement(ev);
			}
			JtapiAddressEventSet eventSet = new JtapiAddressEventSet(events.elements());
			if ((object)proxy == null)
			{
				deliverEvents(eventSet);
			}
			else
			{
				deliverEvents(eventSet, proxy);
			}
		}

		internal bool isInService()
		{
			return addressState == 1;
		}

		// Type 1 with an empty destination maps to 0 and everything else maps to 1. Example: (1,
		// true) gives 0; (1, false) gives 1; any other type gives 1.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int toCtiForwardType(int forwardType, bool emptyDestination)
		{
			if (forwardType == 1 && emptyDestination)
			{
				return 0;
			}
			return 1;
		}

		// Two passes: the first collects in-service lines that report not open, the second removes
		// them through setLineServiceState, so the list is not changed while being walked. isOpen
		// is checked again before each removal, and the address goes out of service if nothing is
		// left.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void checkLinesAndCleanUp()
		{
			util.ArrayList invalidLines = new util.ArrayList();
			if (inServiceLines != null)
			{
				util.Iterator lines = inServiceLines.elements();
				while (lines.hasMoreElements())
				{
					com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
					if (line != null && !line.isOpen())
					{
						invalidLines.addElement(line);
					}
				}
			}
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append((object)this).append("]checkLinesandCleanUp number of invalid line handles "
				).append(invalidLines.size()).toString());
			}
			util.Iterator invalid = invalidLines.elements();
			while (invalid.hasMoreElements())
			{
				com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)invalid.nextElement();
				if (line != null && !line.isOpen())
				{
					setLineServiceState(line, 0);
				}
			}
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append((object)this).append("]  is in Service ").append(isInService()
				).toString());
			}
		}

		// Needs an in-service line; the first in-service line sends the request whatever the
		// destination. Mode is 2 to enable and 1 to disable, and every summary flag is false with
		// all counts 0. The listed CCNException codes first give an InvalidStateException and
		// then, like every other code, a PlatformException; other exceptions give a
		// PlatformException with their text.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException"})]
		private void setMessageWaitingOnLine(string destination, bool enable)
		{
			if (inServiceLines.isEmpty())
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Adress not in service"));
			}
			else
			{
				if (inServiceLines.size() == 0)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address not in service"));
				}
				int mode = !enable ? 1 : 2;
				try
				{
					com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)inServiceLines.firstElement();
					if (line != null)
					{
						line.SetMessageWaiting(destination, mode, false, 0, 0, false, 0, 0, false, 0, 0, false, 0, 0);
					}
				}
				catch (java.lang.Exception e)
				{
					if (e is com.calranex.cti.client.CCNException)
					{
						int code = ((com.calranex.cti.client.CCNException)e).getHResult();
						if (code == -1932787707 || code == -1932787599 || code == -1932787592)
						{
							provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), JTAPIDecoder.getErrorDescription(code)
							, code));
						}
						provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(code), code));
					}
					else
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Exception other than CCNException: "
						).append((object)e).toString()));
					}
				}
			}
		}

		// Passes the caller's counts and override flags through unchanged, with mode 2 to enable
		// and 1 to disable. Error handling matches setMessageWaitingOnLine but covers a longer
		// list of codes that give an InvalidStateException first.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException"})]
		private void setMessageSummaryOnLine(com.calranex.cti.client.ICCNLine line, string destination, bool enable, bool voiceOverride, int voiceNew, int voiceOld, bool highOverride, int highNew, int highOld, bool normalOverride, int normalNew, int normalOld, bool lowOverride, int lowNew, int lowOld)
		{
			int mode = !enable ? 1 : 2;
			try
			{
				line.SetMessageWaiting(destination, mode, voiceOverride, voiceNew, voiceOld, highOverride, highNew, highOld, normalOverride, normalNew, normalOld, lowOverride, lowNew, lowOld);
			}
			catch (java.lang.Exception e)
			{
				if (e is com.calranex.cti.client.CCNException)
				{
					int code = ((com.calranex.cti.client.CCNException)e).getHResult();
					if (code == -1932787707 || code == -1932787672 || code == -1932787671 || code == -1932787670 || code == -1932787669 || code == -1932787599 || code == -1932787592)
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), JTAPIDecoder.getErrorDescription(code)
						, code));
					}
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(code), code));
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Exception other than CCNException: "
					).append((object)e).toString()));
				}
			}
		}

		// Null and empty count as the same value. Examples: ("", null) gives true; ("5000",
		// "5000") gives true; (null, "5000") gives false; ("5000", "6000") gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isSameString(string first, string second)
		{
			if (first != null && java.lang.String.instancehelper_length(first) == 0)
			{
				first = null;
			}
			if (second != null && java.lang.String.instancehelper_length(second) == 0)
			{
				second = null;
			}
			if (first != null && second != null && java.lang.String.instancehelper_equals(first, second))
			{
				return true;
			}
			if (first == null && second == null)
			{
				return true;
			}
			return false;
		}

		// Asks each line to reload its event filter. The first CCNException ends the loop, so
		// later lines keep their old filter; the exception is only traced.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void updateLineEventFilters()
		{
			try
			{
				java.util.Enumeration lines = getLines();
				while (lines != null && lines.hasMoreElements())
				{
					com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
					line.ChangeEventFilter();
				}
			}
			catch (com.calranex.cti.client.CCNException e)
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Caught exception from ICCNLine.ChangeEventFilter: "
				).append((object)e).toString());
			}
		}

		// Takes the lock only while creating the enumeration; the caller walks it after the lock
		// has been released.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal java.util.Enumeration getLines()
		{
			lock (lineTerminals)
			{
				return lineTerminals.keys();
			}
		}

		// Returns the line of the first terminal, in Hashtable order, that is registered and not
		// restricted and whose line is not restricted; returns null if there is none. The chosen
		// line is traced.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal com.calranex.cti.client.ICCNLine getActiveLine()
		{
			javax.telephony.Terminal[] terminals = getTerminals();
			if (terminals != null)
			{
				for (int i = 0; i < terminals.Length; i++)
				{
					if (((TerminalImpl)terminals[i]).isRegistered() && !((TerminalImpl)terminals[i]).isRestricted())
					{
						com.calranex.cti.client.ICCNLine line = getLine(terminals[i]);
						if (!line.isRestricted())
						{
							provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]").append(" ").append((object)line
							).append(" ").append(line.isRestricted()).toString());
							return line;
						}
					}
				}
			}
			return null;
		}

		// Compares terminals by name, so a different terminal object with the same name also
		// counts as present.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool hasTerminal(javax.telephony.Terminal terminal)
		{
			javax.telephony.Terminal[] terminals = getTerminals();
			if (terminals != null)
			{
				for (int i = 0; i < terminals.Length; i++)
				{
					if (java.lang.String.instancehelper_equals(terminals[i].getName(), terminal.getName()))
					{
						return true;
					}
				}
			}
			return false;
		}

		// The address type is kept in AddressImpl's partyType, and setAddressMode below writes the
		// same field.
		public sealed override int getType()
		{
			return ((AddressImpl)this).partyType;
		}

		internal sealed override void setAddressMode(int a)
		{
			((AddressImpl)this).partyType = a;
		}

		// The terminal's line is read before the provider state check. With no line a
		// PlatformExceptionImpl goes to the handler before UnPark is tried. UnPark gets the global
		// call ID, the line's own name and str. Two listed codes give an InvalidStateException and
		// then a PlatformException.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.InvalidArgumentException"})]
		public void unPark(TerminalImpl ti, com.calranex.cti.client.CCNGlobalCallID ccngcid, string str)
		{
			com.calranex.cti.client.ICCNLine line = getLine(ti);
			provider.assertValidState();
			if (line == null)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append(getName()
				).append(" not on terminal").append(ti.getName()).toString()));
			}
			try
			{
				line.UnPark(ccngcid, line.getName(), str);
			}
			catch (java.lang.Exception e)
			{
				if (e is com.calranex.cti.client.CCNException)
				{
					int code = ((com.calranex.cti.client.CCNException)e).getHResult();
					if (code == -1932787707 || code == -1932787599)
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), JTAPIDecoder.getErrorDescription(code)
						, code));
					}
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(code), code));
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Exception other than CCNException: "
					).append((object)e).toString()));
				}
			}
		}

		// Applies the status to every in-service line in turn, each with its own error handling.
		// For a CCNException, three codes give an InvalidStateException, those and one more give
		// an InvalidArgumentException, and every code then gives a PlatformException, each passed
		// to the handler in that order.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException", "javax.telephony.InvalidArgumentException"})]
		public sealed override void setRingerStatus(int i)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: setRingerStatus = "
				).append(i).toString());
			}
			provider.assertValidState();
			util.Iterator lines = inServiceLines.elements();
			while (lines.hasMoreElements())
			{
				com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
				try
				{
					line.SetRingerStatus(i);
				}
				catch (java.lang.Exception e)
				{
					if (e is com.calranex.cti.client.CCNException)
					{
						int code = ((com.calranex.cti.client.CCNException)e).getHResult();
						bool invalidState = code == -1932787707 || code == -1932787599 || code == -1932787598;
						if (invalidState)
						{
							provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), JTAPIDecoder.getErrorDescription(code)
							, code));
						}
						if (invalidState || code == -1932787680)
						{
							provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl((new java.lang.StringBuffer()).append("Invalid Ringer status "
							).append(i).toString()));
						}
						provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(code), code));
					}
					else
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Exception other than CCNException: "
						).append((object)e).toString()));
					}
				}
			}
		}

		// Traces the request and delegates to clearAllCallConnections.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void clearCallConnections()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: clearCallConnections on - "
				).append(getName()).toString());
			}
			clearAllCallConnections();
		}

		// Same as removeLine, but the line is first looked up from the terminal. Returns true when
		// no recorded line is left.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal bool removeTerminal(TerminalImpl terminal)
		{
			bool noLinesLeft = false;
			com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)terminalLines.get(terminal);
			lock (lineOpenStates)
			{
				lineOpenStates.remove(line);
				if (lineOpenStates.isEmpty())
				{
					noLinesLeft = true;
				}
			}
			terminalLines.remove(terminal);
			lineTerminals.remove(line);
			inServiceLines.removeElement(line);
			return noLinesLeft;
		}

		// Adds the line once and returns true when every recorded line is restricted. Example: two
		// recorded lines, one already restricted, restricting the other gives true.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal bool restrictLine(TerminalImpl terminal, com.calranex.cti.client.ICCNLine line)
		{
			bool allRestricted = false;
			lock (lineOpenStates)
			{
				if (!restrictedLines.contains(line))
				{
					restrictedLines.addElement(line);
				}
				if (lineOpenStates.size() == restrictedLines.size())
				{
					allRestricted = true;
				}
			}
			return allRestricted;
		}

		// Removes the line if listed and returns true when no restricted line remains, whether or
		// not this call removed anything.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal bool unrestrictLine(TerminalImpl terminal, com.calranex.cti.client.ICCNLine line)
		{
			bool noneRestricted = false;
			lock (lineOpenStates)
			{
				if (restrictedLines.contains(line))
				{
					restrictedLines.removeElement(line);
				}
				if (restrictedLines.isEmpty())
				{
					noneRestricted = true;
				}
			}
			return noneRestricted;
		}

		// Registration state is the same value as the address state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int getRegistrationState()
		{
			return getState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal util.Iterator getLinesCallFilterEnabledElements()
		{
			return callObserver.getLinesCallFilterEnabledElements();
		}

		// Reads the line's info, maps each global call ID to a call through the call factory, and
		// builds the call info. The call array is null when the line reports no call IDs. Any
		// exception is traced and leaves the result null. With tracing on, a null terminal is
		// traced and null is returned at once.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override extensions.CalranexAddressCallInfo getAddressCallInfo(javax.telephony.Terminal t)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				if (t != null)
				{
					provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: getAddressCallInfo on - "
					).append(t.getName()).toString());
				}
				else
				{
					provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: getAddressCallInfo on null terminal "
					).toString());
					return null;
				}
			}
			com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)terminalLines.get(t);
			extensions.CalranexAddressCallInfo callInfo = null;
			util.ArrayList calls = new util.ArrayList();
			try
			{
				com.calranex.cti.client.ICCNLineInfo info = line.getInfo();
				if (provider.ctiDebugTraceEnabled())
				{
					provider.ctiDebugTrace((new java.lang.StringBuffer()).append("(").append(provider.getProviderID()).append(")").append("{Line:").append((object)line
					).append("} Address::getAddressCallInfo [").append(" LineInfo =").append(com.calranex.cti.client.CTITrace.decodeLineInfo(info)).append(" ]"
					).toString());
				}
				java.util.Enumeration callIds = info.EnumerateGlobalCallIDs();
				while (callIds.hasMoreElements())
				{
					calls.addElement(provider.Get_callFactory().findCall((com.calranex.cti.client.CCNGlobalCallID)callIds.nextElement()));
				}
				CallImpl[] callArray;
				if (calls.size() == 0)
				{
					callArray = null;
				}
				else
				{
					callArray = new CallImpl[calls.size()];
					calls.copyInto(callArray);
				}
				// The held count adds calls on hold and holds still pending. Example: 2 on hold
				// and 1 pending give 3.
				callInfo = new extensions.CalranexAddressCallInfo(info.getNumActiveCalls(), info.getMaxActiveCalls(), info.getNumCallsOnHold() + info.getNumHoldPending(), info.getMaxCallsOnHold(), callArray
				, info.getNumParkedCalls());
				if (provider.jtapiDebugTraceEnabled())
				{
					provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append((object)callInfo).append("] IntraProviderAddress:getLineInfo()"
					).toString());
				}
			}
			catch (java.lang.Exception e)
			{
				if (provider.jtapiDebugTraceEnabled())
				{
					provider.jtapiDebugTrace((new java.lang.StringBuffer()).append(" IntraProviderAddress:getAddressCallInfo()  :: An Exception is caught"
					).append(provider.logApplicationException(e)).toString());
				}
			}
			return callInfo;
		}

		// Refused with a PlatformExceptionImpl when every recorded line is restricted; example:
		// two lines and two restricted are refused, while no lines at all are allowed. A null or
		// already registered observer is ignored.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException"})]
		public sealed override void addObserver(javax.telephony.AddressObserver ao)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: addObserver("
				).append((object)ao).append(")").toString());
			}
			if (lineOpenStates.size() == restrictedLines.size() && lineOpenStates.size() != 0)
			{
				throw new PlatformExceptionImpl("Address is restricted", -1932787501);
			}
			if (ao != null && !addressObservers.contains(ao))
			{
				// The lock taken depends on layout: the provider-wide shared-line lock when shared
				// lines exist, otherwise the first terminal's device lock, and none when the
				// address has no terminal.
				if (isOnTerminalwithSharedLines())
				{
					lock (provider.getICCNProvider().getSharedlineLock())
					{
						addAddressObserver(ao);
					}
				}
				else
				{
					javax.telephony.Terminal[] terminals = getTerminals();
					if (terminals != null)
					{
						TerminalImpl terminal = (TerminalImpl)terminals[0];
						lock (terminal.device.getDeviceLock())
						{
							addAddressObserver(ao);
						}
					}
					else
					{
						addAddressObserver(ao);
					}
				}
			}
		}

		// Returns a copy of the list, or null rather than an empty array when no observer is
		// registered.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override javax.telephony.AddressObserver[] getObservers()
		{
			javax.telephony.AddressObserver[] observers = null;
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: getObservers").toString());
			}
			lock (addressObservers)
			{
				if (addressObservers.size() > 0)
				{
					observers = new javax.telephony.AddressObserver[addressObservers.size()];
					addressObservers.copyInto(observers);
				}
			}
			return observers;
		}

		// Removal and the unobserved-line check run under the same lock chosen as in addObserver,
		// so no other observer change can slip in between them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void removeObserver(javax.telephony.AddressObserver ao)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: removeObserver("
				).append((object)ao).append(")").toString());
			}
			if (ao != null)
			{
				if (isOnTerminalwithSharedLines())
				{
					lock (provider.getICCNProvider().getSharedlineLock())
					{
						removeAddressObserver(ao);
						closeLinesIfUnobserved();
					}
				}
				else
				{
					javax.telephony.Terminal[] terminals = getTerminals();
					if (terminals != null)
					{
						TerminalImpl terminal = (TerminalImpl)terminals[0];
						lock (terminal.device.getDeviceLock())
						{
							removeAddressObserver(ao);
							closeLinesIfUnobserved();
						}
					}
					else
					{
						removeAddressObserver(ao);
						closeLinesIfUnobserved();
					}
				}
			}
		}

		// Same restriction check and lock choice as addObserver; duplicates are filtered inside
		// registerCallObserver rather than here.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException"})]
		public sealed override void addCallObserver(javax.telephony.CallObserver co)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: addCallObserver("
				).append((object)co).append(")").toString());
			}
			if (lineOpenStates.size() == restrictedLines.size() && lineOpenStates.size() != 0)
			{
				throw new PlatformExceptionImpl("Address is restricted", -1932787501);
			}
			if (co != null)
			{
				if (isOnTerminalwithSharedLines())
				{
					lock (provider.getICCNProvider().getSharedlineLock())
					{
						registerCallObserver(co);
					}
				}
				else
				{
					javax.telephony.Terminal[] terminals = getTerminals();
					if (terminals != null)
					{
						TerminalImpl terminal = (TerminalImpl)terminals[0];
						lock (terminal.device.getDeviceLock())
						{
							registerCallObserver(co);
						}
					}
					else
					{
						registerCallObserver(co);
					}
				}
			}
		}

		// Returns a copy of the list, or null when no call observer is registered.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override javax.telephony.CallObserver[] getCallObservers()
		{
			javax.telephony.CallObserver[] observers = null;
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: getCallObservers()").toString());
			}
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: getCallObservers()").toString());
			}
			lock (callObservers)
			{
				if (!callObservers.isEmpty())
				{
					observers = new javax.telephony.CallObserver[callObservers.size()];
					callObservers.copyInto(observers);
				}
			}
			return observers;
		}

		// Unregistering and the cleanup in callObserverRemoved run together under the chosen lock.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void removeCallObserver(javax.telephony.CallObserver co)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: removeCallObserver("
				).append((object)co).append(")").toString());
			}
			if (co != null)
			{
				if (isOnTerminalwithSharedLines())
				{
					lock (provider.getICCNProvider().getSharedlineLock())
					{
						unregisterCallObserver(co);
						callObserverRemoved();
					}
				}
				else
				{
					javax.telephony.Terminal[] terminals = getTerminals();
					if (terminals != null)
					{
						TerminalImpl terminal = (TerminalImpl)terminals[0];
						lock (terminal.device.getDeviceLock())
						{
							unregisterCallObserver(co);
							callObserverRemoved();
						}
					}
					else
					{
						unregisterCallObserver(co);
						callObserverRemoved();
					}
				}
			}
		}

		// A new capabilities object is built on every call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override javax.telephony.capabilities.AddressCapabilities getCapabilities()
		{
			return new AddressCapabilitiesImpl();
		}

		// Needs a valid provider, an in-service line and at least one forwarding instruction; each
		// failed check goes to the exception handler. The request is sent on the first in-service
		// line only.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException", "javax.telephony.InvalidArgumentException"})]
		public sealed override void setForwarding(javax.telephony.callcontrol.CallControlForwarding[] ccfarr)
		{
			forwardingList = new util.ArrayList();
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: setForwarding ").toString());
			}
			provider.assertValidState();
			if (inServiceLines.size() == 0)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState()));
			}
			if (ccfarr == null || ccfarr.Length == 0)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl("Forwarding Instructions are invalid"));
			}
			// Only the first instruction is used, and only type 1 is accepted.
			if (ccfarr[0].getType() != 1)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl("Forward Instructions are not supported"));
			}
			try
			{
				bool emptyDestination = false;
				// A null or empty destination is flagged so toCtiForwardType sends type 0; any
				// other destination sends type 1.
				if (ccfarr[0].getDestinationAddress() == null || java.lang.String.instancehelper_equals(ccfarr[0].getDestinationAddress(), ""))
				{
					emptyDestination = true;
				}
				int forwardType = toCtiForwardType(ccfarr[0].getType(), emptyDestination);
				com.calranex.cti.client.CCNCallForwardInformation[] info = new com.calranex.cti.client.CCNCallForwardInformation[1];
				info[0] = new com.calranex.cti.client.CCNCallForwardInformation(forwardType, ccfarr[0].getDestinationAddress());
				((com.calranex.cti.client.ICCNLine)inServiceLines.firstElement()).SetCallForward(info);
			}
			catch (java.lang.Exception e)
			{
				if (e is com.calranex.cti.client.CCNException)
				{
					int code = ((com.calranex.cti.client.CCNException)e).getHResult();
					// For two listed codes the in-service list is rechecked and lines that are no
					// longer open are dropped before the InvalidStateException is raised.
					bool checkLines = code == -1932787707 || code == -1932787599;
					if (checkLines)
					{
						checkLinesAndCleanUp();
					}
					if (checkLines || code == -1932787598 || code == -1932787597 || code == -1932787596)
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), JTAPIDecoder.getErrorDescription(code)
						, code));
					}
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(code), code));
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Exception other than CCNException: "
					).append((object)e).toString()));
				}
			}
		}

		// Sends forward type 0 with an empty destination on the first in-service line. Three
		// listed codes give an InvalidStateException before the PlatformException.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException"})]
		public sealed override void cancelForwarding()
		{
			forwardingList = new util.ArrayList();
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: cancelForwarding ").toString());
			}
			provider.assertValidState();
			if (inServiceLines.size() == 0)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState()));
			}
			try
			{
				com.calranex.cti.client.CCNCallForwardInformation[] info = new com.calranex.cti.client.CCNCallForwardInformation[1];
				info[0] = new com.calranex.cti.client.CCNCallForwardInformation(0, "");
				((com.calranex.cti.client.ICCNLine)inServiceLines.firstElement()).SetCallForward(info);
			}
			catch (java.lang.Exception e)
			{
				if (e is com.calranex.cti.client.CCNException)
				{
					int code = ((com.calranex.cti.client.CCNException)e).getHResult();
					if (code == -1932787707 || code == -1932787599 || code == -1932787598)
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), JTAPIDecoder.getErrorDescription(code)
						, code));
					}
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(code), code));
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Exception other than CCNException: "
					).append((object)e).toString()));
				}
			}
		}

		// Reads forwarding from the first in-service line. Only a non-zero type with a non-empty
		// destination gives a single type-1 entry; everything else, errors included, returns null.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException"})]
		public sealed override javax.telephony.callcontrol.CallControlForwarding[] getForwarding()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: getForwarding ").toString());
			}
			javax.telephony.callcontrol.CallControlForwarding[] forwarding = null;
			try
			{
				com.calranex.cti.client.CCNCallForwardInformation[] info = null;
				if (!inServiceLines.isEmpty())
				{
					info = ((com.calranex.cti.client.ICCNLine)inServiceLines.firstElement()).getCtiForwarding();
				}
				if (info != null && info[0].getForwardType() != 0)
				{
					string destination = info[0].getForwardDestination();
					if (!java.lang.String.instancehelper_equals(destination, ""))
					{
						forwarding = new javax.telephony.callcontrol.CallControlForwarding[1];
						forwarding[0] = new javax.telephony.callcontrol.CallControlForwarding(info[0].getForwardDestination(), 1);
					}
				}
			}
			catch (java.lang.Exception e)
			{
				provider.jtapiDebugTrace((new java.lang.StringBuffer()).append("caught exception ").append(java.lang.Throwable.instancehelper_toString(e)
				).toString());
				forwarding = null;
			}
			return forwarding;
		}

		// For each terminal the line's own name is passed as the destination, but
		// setMessageWaitingOnLine always sends through the first in-service line. Example: two
		// terminals send two requests, both on that one line.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException"})]
		public sealed override void setMessageWaiting(bool b)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: setMessageWaiting ( "
				).append(b).append(" )").toString());
			}
			if (!terminalLines.isEmpty())
			{
				java.util.Enumeration terminals = terminalLines.keys();
				while (terminals.hasMoreElements())
				{
					TerminalImpl terminal = (TerminalImpl)terminals.nextElement();
					com.calranex.cti.client.ICCNLine line = getLine(terminal);
					setMessageWaitingOnLine(line.getName(), b);
				}
			}
		}

		// The caller's destination is passed through unchanged.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException", "javax.telephony.PrivilegeViolationException"})]
		public override void setMessageWaiting(string str, bool b)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: setMessageWaiting ( "
				).append(str).append(",").append(b).append(" )").toString());
			}
			setMessageWaitingOnLine(str, b);
		}

		// Always throws; the state cannot be read here.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException"})]
		public sealed override bool getMessageWaiting()
		{
			throw new javax.telephony.MethodNotSupportedException();
		}

		// Uses the first in-service line with that line's own name as the destination; with no
		// line in service, an InvalidStateExceptionImpl goes to the handler instead.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException", "javax.telephony.PrivilegeViolationException"})]
		public override void setMessageSummary(bool b1, bool b2, int i1, int i2, bool b3, int i3, int i4, bool b4, int i5, int i6, bool b5, int i7, int i8)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: setMessageSummary ( "
				).append(b1).append(" )").toString());
			}
			if (inServiceLines.isEmpty())
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Adress not in service"));
			}
			else
			{
				if (inServiceLines.size() == 0)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address not in service"));
				}
				com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)inServiceLines.firstElement();
				if (line != null)
				{
					setMessageSummaryOnLine(line, line.getName(), b1, b2, i1, i2, b3, i3, i4, b4, i5, i6, b5, i7, i8);
				}
			}
		}

		// Same as the form above except that the destination comes from the caller.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException", "javax.telephony.PrivilegeViolationException"})]
		public override void setMessageSummary(string str, bool b1, bool b2, int i1, int i2, bool b3, int i3, int i4, bool b4, int i5, int i6, bool b5, int i7, int i8)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: setMessageSummary ( "
				).append(str).append(",").append(b1).append(" )").toString());
			}
			if (inServiceLines.isEmpty())
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Adress not in service"));
			}
			else
			{
				if (inServiceLines.size() == 0)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address not in service"));
				}
				com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)inServiceLines.firstElement();
				if (line != null)
				{
					setMessageSummaryOnLine(line, str, b1, b2, i1, i2, b3, i3, i4, b4, i5, i6, b5, i7, i8);
				}
			}
		}

		// Do-not-disturb is not supported in either direction; both methods always throw.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException"})]
		public sealed override void setDoNotDisturb(bool b)
		{
			throw new MethodNotSupportedExceptionImpl();
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.MethodNotSupportedException"})]
		public sealed override bool getDoNotDisturb()
		{
			throw new MethodNotSupportedExceptionImpl();
		}

		// Returns an empty array, not null, when nothing is in service. A line that lineTerminals
		// does not know gives a null element.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override javax.telephony.Terminal[] getInServiceAddrTerminals()
		{
			javax.telephony.Terminal[] terminals = new javax.telephony.Terminal[inServiceLines.size()];
			util.Iterator lines = inServiceLines.elements();
			int index = 0;
			while (lines.hasMoreElements())
			{
				com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
				terminals[index++] = getTerminal(line);
			}
			return terminals;
		}

		// Returns null when no line is restricted, otherwise one terminal per restricted line in
		// list order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override javax.telephony.Terminal[] getRestrictedAddrTerminals()
		{
			javax.telephony.Terminal[] terminals = null;
			if (!restrictedLines.isEmpty())
			{
				int index = 0;
				terminals = new javax.telephony.Terminal[restrictedLines.size()];
				util.Iterator lines = restrictedLines.elements();
				while (lines.hasMoreElements())
				{
					com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
					terminals[index++] = getTerminal(line);
				}
			}
			return terminals;
		}

		// False for a terminal that is not on this address.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isRestricted(javax.telephony.Terminal t)
		{
			com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)terminalLines.get(t);
			return line != null && restrictedLines.contains(line);
		}

		// A missing line or a line that is not in service goes to the handler before
		// setAutoAcceptStatus is tried. Two listed codes add an InvalidStateException ahead of the
		// PlatformException.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.PlatformException", "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException"})]
		public override void setAutoAcceptStatus(int i, javax.telephony.Terminal t)
		{
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request: setAutoAcceptStatus "
				).append(i).append("Terminal=").append((object)t).toString());
			}
			com.calranex.cti.client.ICCNLine line = getLine(t);
			provider.assertValidState();
			if (line == null)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Address:").append(getName()
				).append(" not on terminal:").append(t.getName()).toString()));
			}
			try
			{
				if (!inServiceLines.contains(line))
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Adress not in service"));
				}
				if (provider.jtapiImplDebugTraceEnabled())
				{
					provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Request:setAutoAcceptStatus: Address="
					).append((object)line).toString());
				}
				line.setAutoAcceptStatus(i);
			}
			catch (java.lang.Exception e)
			{
				if (e is com.calranex.cti.client.CCNException)
				{
					int code = ((com.calranex.cti.client.CCNException)e).getHResult();
					if (code == -1932787707 || code == -1932787599)
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), JTAPIDecoder.getErrorDescription(code)
						, code));
					}
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(code), code));
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Exception other than CCNException: "
					).append((object)e).toString()));
				}
			}
		}

		// Checks the line exists and is in service, reporting either failure through the handler,
		// then reads the status from the line.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.PlatformException", "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException"})]
		public override int getAutoAcceptStatus(javax.telephony.Terminal t)
		{
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Request:getAutoAcceptStatus: Terminal=").append((object)t).toString());
			}
			com.calranex.cti.client.ICCNLine line = getLine(t);
			if (line == null)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Address:").append(getName()
				).append(" not on terminal:").append(t.getName()).toString()));
			}
			if (!inServiceLines.contains(line))
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Adress not in service"));
			}
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("Request:getAutoAcceptStatus: Address="
				).append((object)line).toString());
			}
			return line.getAutoAcceptStatus();
		}

		// Same checks as getAutoAcceptStatus. With tracing on, the line's configuration is read
		// twice: once for the trace and once for the result.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.PlatformException", "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException"})]
		public override int getRecordingConfig(javax.telephony.Terminal t)
		{
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Request:getRecordingConfig: Terminal="
				).append((object)t).toString());
			}
			com.calranex.cti.client.ICCNLine line = getLine(t);
			if (line == null)
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new PlatformExceptionImpl((new java.lang.StringBuffer()).append("Addr:").append(getName()
				).append(" not on terminal:").append(t.getName()).toString()));
			}
			if (!inServiceLines.contains(line))
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Adress not in service"));
			}
			if (provider.jtapiImplDebugTraceEnabled())
			{
				provider.jtapiImplDebugTrace((new java.lang.StringBuffer()).append("[").append(toPrintString()).append("]Response:getRecordingConfig: "
				).append((object)t).append(" ").append(line.getRecordingConfig()).toString());
			}
			return line.getRecordingConfig();
		}

		// A null terminal returns 3 without touching any line; otherwise the terminal's line is
		// read after assertInService.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.PlatformException", "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException"})]
		public override int getAutoAnswerStatus(javax.telephony.Terminal t)
		{
			assertInService();
			if (t != null)
			{
				com.calranex.cti.client.ICCNLine line = getLine(t);
				return line.getAutoAnswerStatus();
			}
			return 3;
		}

		// Filters of another type are ignored. A different filter is copied into the existing one,
		// and lines are told to reload only when all lines are open and the CTI-side part of the
		// filter changed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFilter(extensions.CalranexAddrEvFilter caef)
		{
			if (!(caef is CalranexAddrEvFilterImpl))
			{
				return;
			}
			if (eventFilter != null && !eventFilter.equals(caef))
			{
				bool ctiFilterChanged = eventFilter.isCTIFilterChanged(caef);
				eventFilter.copyFrom(caef);
				if (allLinesOpen() && ctiFilterChanged)
				{
					updateLineEventFilters();
				}
			}
		}

		// Callers get a clone, so changing it has no effect until it is passed back through
		// setFilter.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override extensions.CalranexAddrEvFilter getFilter()
		{
			return eventFilter.cloneFilter();
		}

		// Reads the group live from the first line in Hashtable order, which is unspecified; null
		// when there is no line.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override extensions.CalranexPickupGroup getPickupGroup()
		{
			java.util.Enumeration lines = terminalLines.elements();
			if (lines.hasMoreElements())
			{
				com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
				if (line == null)
				{
					return null;
				}
				CalranexPickupGroupImpl group = new CalranexPickupGroupImpl(line.getPickupGroupNumber(), line.getPickupGroupPartition());
				return group;
			}
			return null;
		}

		// A null terminal uses getActiveLine. A given terminal must belong to this address, be
		// unrestricted and registered, and have an unrestricted line. Each failure goes to the
		// handler, and 0 is returned if the handler returns.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidArgumentException"})]
		public override int getMaxCalls(javax.telephony.Terminal t)
		{
			provider.assertValidState();
			int maxCalls = 0;
			if (t == null)
			{
				com.calranex.cti.client.ICCNLine line = getActiveLine();
				if (line == null)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "No registered terminals or active address"
					));
				}
				else
				{
					maxCalls = line.getMaxCalls();
				}
			}
			else if (hasTerminal(t))
			{
				if (!((TerminalImpl)t).isRestricted())
				{
					if (((TerminalImpl)t).isRegistered())
					{
						com.calranex.cti.client.ICCNLine line = getLine(t);
						if (line != null && !line.isRestricted())
						{
							maxCalls = line.getMaxCalls();
						}
						else
						{
							provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address is restricted"
							));
						}
					}
					else
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is not registered "
						).toString()));
					}
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is Restricted "
					).toString()));
				}
			}
			else
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl((new java.lang.StringBuffer()).append("").append((object)t).append(" doesn\'t have "
				).append(getName()).toString()));
			}
			return maxCalls;
		}

		// Same terminal checks as getMaxCalls; returns 0 when the handler returns after a failed
		// check.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidArgumentException"})]
		public override int getBusyTrigger(javax.telephony.Terminal t)
		{
			provider.assertValidState();
			int busyTrigger = 0;
			if (t == null)
			{
				com.calranex.cti.client.ICCNLine line = getActiveLine();
				if (line == null)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "No registered terminals or active address"
					));
				}
				else
				{
					busyTrigger = line.getBusyTrigger();
				}
			}
			else if (hasTerminal(t))
			{
				if (!((TerminalImpl)t).isRestricted())
				{
					if (((TerminalImpl)t).isRegistered())
					{
						com.calranex.cti.client.ICCNLine line = getLine(t);
						if (line != null && !line.isRestricted())
						{
							busyTrigger = line.getBusyTrigger();
						}
						else
						{
							provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address is restricted"
							));
						}
					}
					else
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is not registered "
						).toString()));
					}
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is Restricted "
					).toString()));
				}
			}
			else
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl((new java.lang.StringBuffer()).append("").append((object)t).append(" doesn\'t have "
				).append(getName()).toString()));
			}
			return busyTrigger;
		}

		// Same terminal checks as getMaxCalls; the position is the line's instance number, and 0
		// is returned when a check fails and the handler returns.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidArgumentException"})]
		public override int getButtonPosition(javax.telephony.Terminal t)
		{
			provider.assertValidState();
			int position = 0;
			if (t == null)
			{
				com.calranex.cti.client.ICCNLine line = getActiveLine();
				if (line == null)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "No registered terminals or active address"
					));
				}
				else
				{
					position = line.getInstance();
				}
			}
			else if (hasTerminal(t))
			{
				if (!((TerminalImpl)t).isRestricted())
				{
					if (((TerminalImpl)t).isRegistered())
					{
						com.calranex.cti.client.ICCNLine line = getLine(t);
						if (line != null && !line.isRestricted())
						{
							position = line.getInstance();
						}
						else
						{
							provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address is restricted"
							));
						}
					}
					else
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is not registered "
						).toString()));
					}
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is Restricted "
					).toString()));
				}
			}
			else
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl((new java.lang.StringBuffer()).append("").append((object)t).append(" doesn\'t have "
				).append(getName()).toString()));
			}
			return position;
		}

		// Returns the pilot of the first unrestricted terminal with an unrestricted line; unlike
		// the label and max-call lookups, registration is not checked. When none qualifies, the
		// handler gets an InvalidStateExceptionImpl and null is returned if it returns.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException"})]
		public override string getVoiceMailPilot()
		{
			provider.assertValidState();
			javax.telephony.Terminal[] terminals = getTerminals();
			if (terminals != null)
			{
				for (int i = 0; i < terminals.Length; i++)
				{
					javax.telephony.Terminal terminal = terminals[i];
					if (!((TerminalImpl)terminal).isRestricted())
					{
						com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)terminalLines.get(terminal);
						if (line != null && !line.isRestricted())
						{
							return line.getVMPilotDN();
						}
					}
				}
			}
			provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "All terminals restricted"));
			return null;
		}

		// Same checks as getMaxCalls, but the result is the line's ASCII label, with null returned
		// when a check fails and the handler returns.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidArgumentException"})]
		public override string getAsciiLabel(javax.telephony.Terminal t)
		{
			provider.assertValidState();
			if (t == null)
			{
				com.calranex.cti.client.ICCNLine line = getActiveLine();
				if (line == null)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "No registered terminals or active addresses"
					));
				}
				else
				{
					return line.getAsciiLabel();
				}
			}
			else if (hasTerminal(t))
			{
				if (!((TerminalImpl)t).isRestricted())
				{
					if (((TerminalImpl)t).isRegistered())
					{
						com.calranex.cti.client.ICCNLine line = getLine(t);
						if (line != null && !line.isRestricted())
						{
							return line.getAsciiLabel();
						}
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address is restricted"
						));
					}
					else
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is not registered "
						).toString()));
					}
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is restricted "
					).toString()));
				}
			}
			else
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl((new java.lang.StringBuffer()).append("").append((object)t).append(" doesn\'t have "
				).append(getName()).toString()));
			}
			return null;
		}

		// Same flow as getAsciiLabel, returning the line's Unicode label.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidArgumentException"})]
		public override string getUnicodeLabel(javax.telephony.Terminal t)
		{
			provider.assertValidState();
			if (t == null)
			{
				com.calranex.cti.client.ICCNLine line = getActiveLine();
				if (line == null)
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "No registered terminals or active addresses"
					));
				}
				else
				{
					return line.getUnicodeLabel();
				}
			}
			else if (hasTerminal(t))
			{
				if (!((TerminalImpl)t).isRestricted())
				{
					if (((TerminalImpl)t).isRegistered())
					{
						com.calranex.cti.client.ICCNLine line = getLine(t);
						if (line != null && !line.isRestricted())
						{
							return line.getUnicodeLabel();
						}
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 4, getState(), "Address is restricted"
						));
					}
					else
					{
						provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is not registered "
						).toString()));
					}
				}
				else
				{
					provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidStateExceptionImpl((object)this, 3, getState(), (new java.lang.StringBuffer()).append(t.getName()).append(" is restricted "
					).toString()));
				}
			}
			else
			{
				provider.getExHandler().handle((object)this, (java.lang.Exception)new InvalidArgumentExceptionImpl((new java.lang.StringBuffer()).append("").append((object)t).append(" doesn\'t have "
				).append(getName()).toString()));
			}
			return null;
		}

		// Equal when name and party type match and partitions match, with a null partition treated
		// as empty.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object obj)
		{
			if (!(obj is IntraProviderAddress))
			{
				return false;
			}
			IntraProviderAddress other = (IntraProviderAddress)obj;
			string ownPartition = ((AddressImpl)this).partition != null ? ((AddressImpl)this).partition : "";
			string otherPartition = ((AddressImpl)other).partition != null ? ((AddressImpl)other).partition : "";
			return java.lang.String.instancehelper_equals(name, other.name) && java.lang.String.instancehelper_equals(ownPartition, otherPartition) && ((AddressImpl)this).partyType == ((AddressImpl)other).partyType;
		}

		// Hashes the name and partition joined by "|"; party type is left out, so addresses that
		// differ only in type share a hash.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append(name);
			buffer.append("|");
			buffer.append(((AddressImpl)this).partition);
			return java.lang.String.instancehelper_hashCode(buffer.toString());
		}
	}
}
