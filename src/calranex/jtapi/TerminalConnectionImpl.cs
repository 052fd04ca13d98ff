/*
 * Represents one terminal's part in one call. It links a ConnectionImpl and a TerminalImpl, keeps
 * every ICCNCall leg reported for that pairing in ccnCalls with one chosen as activeCallLeg, and
 * tracks both a core state and a call-control state. Event code drives those states through
 * setState and setCallControlState, which first filter the reporting leg through acceptsCallLeg
 * and then allow only listed transitions. A DROPPED call-control event on the last remaining leg
 * removes this object from its connection, terminal and call. Client requests send a command on
 * the active leg and then wait up to postConditionTimeout on a Condition that the matching event
 * sets. Every failure is routed by its CCNException hresult to the provider's exception handler as
 * a JTAPI exception type.
 */
using System;
using System.Runtime.CompilerServices;
using com.calranex.cti.client;
using com.calranex.cti.util;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// Implements the JTAPI core, call-control and media terminal-connection interfaces plus the
	/// Calranex extension. Core states use the JTAPI TerminalConnection values 64..69, and
	/// call-control states use 96..103, which callControlStateToString names.
	/// </summary>
	[SourceFile("CTQF")]
	[ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexTerminalConnection", "javax.telephony.media.MediaTerminalConnection" })]
	public sealed class TerminalConnectionImpl : ObjectContainerImpl, com.calranex.jtapi.extensions.CalranexTerminalConnection, javax.telephony.callcontrol.CallControlTerminalConnection, javax.telephony.TerminalConnection, com.calranex.jtapi.extensions.CalranexObjectContainer, javax.telephony.media.MediaTerminalConnection
	{
		// Source of tracing, the exception handler, capability checks and the post-condition
		// timeout. Every request method reports its errors through provider.getExHandler().
		internal ProviderImpl provider;
		// Holds every leg attached to this terminal connection, with no duplicates, because
		// addCallLeg and setActiveCallLeg check contains before adding. removeCallLeg takes legs
		// out again. When the list becomes empty during a DROPPED event, this object is torn down.
		internal ArrayList ccnCalls;
		// The leg that receives every command and that incoming events are compared against in
		// acceptsCallLeg. It is null before the constructor's addCallLeg runs and again after the
		// last leg is removed. removeCallLeg moves it to the first remaining leg.
		internal com.calranex.cti.client.ICCNCall activeCallLeg;
		internal TerminalImpl terminal;
		internal ConnectionImpl connection;
		// Core state, starting at 64 (IDLE). setState changes it, or the five-argument constructor
		// sets it directly.
		internal int state;
		// Call-control state, starting at 96 (IDLE). setCallControlState changes it, and the
		// call-control getters and isTalking, isHeld and isPassiveBridged read it.
		internal int callControlState;
		// Non-null only while answer() is waiting. A transition to 67 or a call to
		// releaseAnswerThread sets it, and the final drop interrupts it.
		internal Condition tcActiveSemaphore;
		// setCallControlState signals this on a DROPPED event whose leg passes acceptsCallLeg, but
		// only when some other code has stored a Condition here.
		internal Condition tcDroppedSemaphore;
		// Both flags are cleared by hold() once the leg's Hold command returns without an
		// exception.
		internal bool holdFlag;
		internal bool holdSecondaryFlag;
		// Non-null only while hold() is waiting. A transition to HELD sets it, and the final drop
		// interrupts it.
		internal Condition tcHeldSemaphore;
		// Non-null only while unhold() is waiting. A transition to TALKING sets it, and the final
		// drop interrupts it.
		internal Condition tcTalkingSemaphore;
		// Starts true. Only setDtmfDetection changes it, and isDtmfDetectionEnabled exposes it.
		internal bool dtmfDetectionEnabled;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private long postConditionTimeout;
		// Set permanently by releaseAnswerThread, and never cleared in this class.
		internal bool answerReleased;
		// Cleared when a dropped leg leaves this terminal connection bridged.
		internal bool inUseFlag;
		// These three caches are filled either by their setters or lazily by the matching
		// getCalranex...Info getter. Once non-null, the active leg is no longer queried.
		internal CalranexRecorderInfoImpl recorderInfo;
		internal CalranexMonitorInitiatorInfoImpl monitorInitiatorInfo;
		internal CalranexMonitorTargetInfoImpl monitorTargetInfo;
		
		internal com.calranex.cti.client.ICCNCall getActiveCallLeg()
		{
			return activeCallLeg;
		}
		
		public javax.telephony.Terminal getTerminal()
		{
			return terminal;
		}
		
		public javax.telephony.Connection getConnection()
		{
			return connection;
		}
		
		public int getCallControlState()
		{
			return callControlState;
		}
		
		public int getState()
		{
			return state;
		}
		
		internal void setInUseFlag(bool a)
		{
			int b = a?1:0;
			inUseFlag = b != 0;
		}
		
		// Records a newly reported leg. The leg becomes active when no leg is active yet, or when
		// it is not remote-in-use while the current active leg is. For example, if the active leg
		// is remote-in-use and a local leg arrives, the local leg takes over; if both legs are
		// local, the first one stays active.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void addCallLeg(com.calranex.cti.client.ICCNCall a)
		{
			if (!a.isRemoteInUse() && activeCallLeg != null && activeCallLeg.isRemoteInUse() || activeCallLeg == null)
			{
				activeCallLeg = a;
			}
			// Skips a leg already present, so reporting the same leg twice changes neither the
			// list nor the trace.
			if (!ccnCalls.contains(a))
			{
				ccnCalls.addElement(a);
				provider.jtapiImplDebugTrace(new System.Text.StringBuilder().Append("Adding CCNCall ").Append(a).Append(" to TermConn:").Append(this).ToString());
			}
		}
		
		// These setters let other code supply prebuilt info objects, so that the matching getter
		// returns them without asking the active leg.
		public void setCalranexRecorderInfo(CalranexRecorderInfoImpl crii)
		{
			recorderInfo = crii;
		}
		
		public void setCalranexMonitorInitiatorInfo(CalranexMonitorInitiatorInfoImpl cmiii)
		{
			monitorInitiatorInfo = cmiii;
		}
		
		public void setCalranexMonitorTargetInfo(CalranexMonitorTargetInfoImpl cmtii)
		{
			monitorTargetInfo = cmtii;
		}
		
		internal bool isDtmfDetectionEnabled()
		{
			return dtmfDetectionEnabled;
		}
		
		// Runs the four-argument constructor first, with all its registration with connection,
		// terminal and call, and only then replaces the initial state 64 with e.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TerminalConnectionImpl(ProviderImpl a, javax.telephony.Connection b, javax.telephony.Terminal c, com.calranex.cti.client.ICCNCall d, int e)
			: this(a, b, c, d)
		{
			state = e;
		}
		
		// Applies a core-state event from leg b. It returns false, leaving state untouched, when
		// acceptsCallLeg rejects b or when the current state is not a listed source for the
		// target. It returns true once state changes. For example, target 66 is allowed from 64,
		// 65, 67 or 69 but not from 68. Target 69 is accepted from any state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool setState(int a, com.calranex.cti.client.ICCNCall b)
		{
			if (acceptsCallLeg(b))
			{
				switch (a)
				{
					// Target 65 is accepted only from 64, 66 or 69, so a ringing event after 67 is
					// ignored.
					case 65: 
						if (state == 64 || state == 66 || state == 69)
						{
							state = a;
							return true;
						}
						break;
					
					case 66: 
						if (state == 64 || state == 65 || state == 67 || state == 69)
						{
							state = a;
							return true;
						}
						break;
					
					// Reaching 67 also wakes an answer() that is waiting on tcActiveSemaphore.
					case 67: 
						if (state == 64 || state == 65 || state == 66 || state == 69)
						{
							state = a;
							if (tcActiveSemaphore != null)
							{
								tcActiveSemaphore.set();
							}
							return true;
						}
						break;
					
					// When several legs exist, a drop on one leg does not drop the whole terminal
					// connection. If b is local and no other local leg remains, the state falls
					// back to 66. In every other case nothing changes and false is returned. With
					// one leg or none, state becomes 68 directly.
					case 68: 
						if (ccnCalls.size() > 1)
						{
							if (!b.isRemoteInUse() && !hasOtherLocalCallLeg(b))
							{
								state = 66;
								return true;
							}
							return false;
						}
						state = a;
						return true;
					
					case 69: 
						state = a;
						return true;
				}
			}
			return false;
		}
		
		// Applies a call-control event from leg b. Targets 97..101 and 103 follow the same pattern
		// as setState: acceptsCallLeg must pass and the current state must be a listed source.
		// Target 102 (DROPPED) is handled after the switch whether or not acceptsCallLeg accepted
		// b, and the semaphore signal inside the switch happens only for an accepted leg.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool setCallControlState(int a, com.calranex.cti.client.ICCNCall b)
		{
			if (acceptsCallLeg(b))
			{
				switch (a)
				{
					case 97: 
						if (callControlState == 96 || callControlState == 100 || callControlState == 103)
						{
							callControlState = a;
							return true;
						}
						break;
					
					// TALKING is reachable from every listed state except itself. It makes this
					// object and its call the terminal's primary ones and removes them from the
					// terminal's held lists. It also wakes a waiting unhold().
					case 98: 
						if (callControlState == 100 || callControlState == 99 || callControlState == 96 || callControlState == 97 || callControlState == 103 || callControlState == 101)
						{
							callControlState = a;
							if (tcTalkingSemaphore != null)
							{
								tcTalkingSemaphore.set();
							}
							terminal.setPrimaryCall((CallImpl) connection.getCall());
							terminal.setPrimaryTerminalConnection(this);
							terminal.removeHeldCall((CallImpl) connection.getCall());
							terminal.removeHeldTerminalConnection(this);
							return true;
						}
						break;
					
					// HELD records this object and its call as the terminal's secondary ones and
					// adds them to the held lists, reversing the TALKING bookkeeping. It also
					// wakes a waiting hold().
					case 99: 
						if (callControlState == 98 || callControlState == 96 || callControlState == 97 || callControlState == 100 || callControlState == 101 || callControlState == 103)
						{
							callControlState = a;
							if (tcHeldSemaphore != null)
							{
								tcHeldSemaphore.set();
							}
							terminal.setSecondaryCall((CallImpl) connection.getCall());
							terminal.setSecondaryTerminalConnection(this);
							terminal.addHeldCall((CallImpl) connection.getCall());
							terminal.addHeldTerminalConnection(this);
							return true;
						}
						break;
					
					case 100: 
						if (callControlState == 98 || callControlState == 99 || callControlState == 96 || callControlState == 97 || callControlState == 101 || callControlState == 103)
						{
							callControlState = a;
							return true;
						}
						break;
					
					case 101: 
						if (callControlState == 98 || callControlState == 99 || callControlState == 96 || callControlState == 97 || callControlState == 100 || callControlState == 103)
						{
							callControlState = a;
							return true;
						}
						break;
					
					case 103: 
						callControlState = a;
						return true;
					
					case 102: 
						if (tcDroppedSemaphore != null)
						{
							tcDroppedSemaphore.set();
						}
						break;
					}
			}
			// The leg is removed first, so isEmpty below reflects b being gone and activeCallLeg
			// has already moved to a remaining leg.
			if (a == 102)
			{
				removeCallLeg(b);
				if (provider.jtapiDebugTraceEnabled())
				{
					provider.jtapiDebugTrace(new System.Text.StringBuilder().Append("{ CcnCall=").Append(b).Append(" TerminalConnection=").Append(this).Append(" :removing CCNCall to from TermConn").Append(" ccnCallsVectorSize=").Append(ccnCalls.size()).Append("}").ToString());
				}
				// With no legs left, the object takes the DROPPED state and is detached. It is
				// removed from its connection and terminal, then cleared from the terminal's
				// primary and secondary slots if they point at it or its call, and finally dropped
				// from the terminal's per-call and held maps.
				if (ccnCalls.isEmpty())
				{
					callControlState = a;
					connection.removeTerminalConnection(this);
					terminal.removeTerminalConnection(this);
					// Runs after terminal.removeTerminalConnection(this), so this object is not
					// counted. Observation ending is queued only when the terminal has no other
					// terminal connection on this call.
					if (hasNoTerminalConnectionOnCall(connection, terminal))
					{
						((CallImpl) connection.getCall()).addPendingObservationEnded((object) terminal);
					}
					if (terminal.getSecondaryCall() != null && java.lang.Object.instancehelper_equals(terminal.getSecondaryCall(), connection.getCall()))
					{
						terminal.setSecondaryCall((CallImpl) null);
					}
					if (terminal.getSecondaryTerminalConnection() != null && java.lang.Object.instancehelper_equals(terminal.getSecondaryTerminalConnection(), this))
					{
						terminal.setSecondaryTerminalConnection((javax.telephony.TerminalConnection) null);
					}
					if (terminal.getPrimaryCall() != null && java.lang.Object.instancehelper_equals(terminal.getPrimaryCall(), connection.getCall()))
					{
						terminal.setPrimaryCall((CallImpl) null);
					}
					if (terminal.getPrimaryTerminalConnection() != null && java.lang.Object.instancehelper_equals(terminal.getPrimaryTerminalConnection(), this))
					{
						terminal.setPrimaryTerminalConnection((javax.telephony.TerminalConnection) null);
					}
					// Interrupting the three request semaphores releases any answer, hold or
					// unhold thread still waiting, so it does not sit out the full timeout. A
					// failure to interrupt is only traced.
					if (tcHeldSemaphore != null)
					{
						try
						{
							tcHeldSemaphore.interrupt();
						}
						catch (System.Exception exception)
						{
							java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
							if (ex == null)
							{
								throw;
							}
							if (provider.jtapiDebugTraceEnabled())
							{
								provider.jtapiDebugTrace(new System.Text.StringBuilder().Append("[").Append(this).Append("]Exception when interrupting tcHeldSemaphore ex=").Append(ex).ToString());
							}
						}
					}
					if (tcTalkingSemaphore != null)
					{
						try
						{
							tcTalkingSemaphore.interrupt();
						}
						catch (System.Exception exception)
						{
							java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
							if (ex == null)
							{
								throw;
							}
							if (provider.jtapiDebugTraceEnabled())
							{
								provider.jtapiDebugTrace(new System.Text.StringBuilder().Append("[").Append(this).Append("]Exception when interrupting tcTalkingSemaphore e=").Append(ex).ToString());
							}
						}
					}
					if (tcActiveSemaphore != null)
					{
						try
						{
							tcActiveSemaphore.interrupt();
						}
						catch (System.Exception exception)
						{
							java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
							if (ex == null)
							{
								throw;
							}
							if (provider.jtapiDebugTraceEnabled())
							{
								provider.jtapiDebugTrace(new System.Text.StringBuilder().Append("[").Append(this).Append("]Exception when interrupting tcActiveSemaphore e=").Append(ex).ToString());
							}
						}
					}
					terminal.removeCallTerminalConnection((CallImpl) connection.getCall());
					terminal.removeHeldCall((CallImpl) connection.getCall());
					terminal.removeHeldTerminalConnection(this);
					return true;
				}
				else if (!b.isRemoteInUse() && !hasOtherLocalCallLeg(b))
				{
					callControlState = 100;
					setInUseFlag(false);
					return true;
				}
				return false;
			}
			return false;
		}
		
		// Unlike addCallLeg, this makes a the active leg unconditionally, and adds it to ccnCalls
		// if it is not already there.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setActiveCallLeg(com.calranex.cti.client.ICCNCall a)
		{
			activeCallLeg = a;
			if (!ccnCalls.contains(a))
			{
				ccnCalls.addElement(a);
				provider.jtapiImplDebugTrace(new System.Text.StringBuilder().Append("Adding CCNCall ").Append(a).Append(" to TermConn:").Append(this).ToString());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getNumOfCCNCalls()
		{
			return ccnCalls.size();
		}
		
		// 65 is the JTAPI RINGING core state; answer() requires it.
		internal bool isRinging()
		{
			if (state == 65)
			{
				return true;
			}
			return false;
		}
		
		// hold() requires TALKING.
		internal bool isTalking()
		{
			if (callControlState == 98)
			{
				return true;
			}
			return false;
		}
		
		// unhold() requires HELD.
		internal bool isHeld()
		{
			if (callControlState == 99)
			{
				return true;
			}
			return false;
		}
		
		// Recording can start only while TALKING and while isRecordingConfigured holds.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool canStartRecording()
		{
			if (isInTalkingState() && isRecordingConfigured())
			{
				return true;
			}
			return false;
		}
		
		// Uses exactly the same test as canStartRecording.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool canStopRecording()
		{
			if (isInTalkingState() && isRecordingConfigured())
			{
				return true;
			}
			return false;
		}
		
		// Initialises state to 64 and call-control state to 96, then registers this object with
		// its connection and terminal. Because activeCallLeg is null at that point, addCallLeg
		// makes d the active leg. The object is then stored under its call in the terminal's map,
		// and the call is signalled. b must be a ConnectionImpl and c a TerminalImpl, or the casts
		// throw.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TerminalConnectionImpl(ProviderImpl a, javax.telephony.Connection b, javax.telephony.Terminal c, com.calranex.cti.client.ICCNCall d)
		{
			ccnCalls = new ArrayList();
			activeCallLeg = null;
			state = 64;
			callControlState = 96;
			dtmfDetectionEnabled = true;
			answerReleased = false;
			inUseFlag = false;
			recorderInfo = null;
			monitorInitiatorInfo = null;
			monitorTargetInfo = null;
			provider = a;
			postConditionTimeout = a.getJtapiPostConditionTimeoutMillis();
			connection = (ConnectionImpl) b;
			terminal = (TerminalImpl) c;
			connection.addTerminalConnection(this);
			terminal.addTerminalConnection(this);
			addCallLeg(d);
			terminal.putCallTerminalConnection((CallImpl) b.getCall(), this);
			((CallImpl) b.getCall()).signalTermConnAdded(this);
			((CallImpl) b.getCall()).observationStarted((object) c);
		}
		
		// Decides whether an event from leg a may change state. It accepts a when no leg is
		// active, when a equals the active leg, or when a is already in ccnCalls, reports
		// getState() 10 and is not remote-in-use. In that last case a becomes the active leg as a
		// side effect. Legs never added are always rejected while another leg is active.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool acceptsCallLeg(com.calranex.cti.client.ICCNCall a)
		{
			if (activeCallLeg == null)
			{
				return true;
			}
			if (java.lang.Object.instancehelper_equals(activeCallLeg, a))
			{
				return true;
			}
			if (ccnCalls.contains(a) && a.getState() == 10 && !a.isRemoteInUse())
			{
				setActiveCallLeg(a);
				return true;
			}
			return false;
		}
		
		// Returns true if any non-null leg other than a (compared with equals) is not
		// remote-in-use. For example, with legs {a, x} and x remote-in-use, the result is false;
		// with x local, it is true. A list holding only a gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool hasOtherLocalCallLeg(com.calranex.cti.client.ICCNCall a)
		{
			com.calranex.cti.util.Iterator iterator1 = ccnCalls.elements();
			com.calranex.cti.client.ICCNCall iccncall1;
			while (iterator1.hasMoreElements())
			{
				iccncall1 = (com.calranex.cti.client.ICCNCall) iterator1.nextElement();
				if (iccncall1 != null && !java.lang.Object.instancehelper_equals(iccncall1, a) && !iccncall1.isRemoteInUse())
				{
					return true;
				}
			}
			return false;
		}
		
		// If the removed leg was active, the first remaining leg in insertion order becomes
		// active, whether it is local or remote-in-use. If no leg remains, activeCallLeg stays
		// null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void removeCallLeg(com.calranex.cti.client.ICCNCall a)
		{
			ccnCalls.removeElement(a);
			if (activeCallLeg != null && java.lang.Object.instancehelper_equals(activeCallLeg, a))
			{
				activeCallLeg = null;
				if (!ccnCalls.isEmpty())
				{
					activeCallLeg = (com.calranex.cti.client.ICCNCall) ccnCalls.firstElement();
				}
			}
		}
		
		// Counts the terminal's terminal connections whose call equals the call of a. It returns
		// true when the array is null or empty, or when the count is zero. For example, two
		// entries both on other calls give true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool hasNoTerminalConnectionOnCall(ConnectionImpl a, javax.telephony.Terminal b)
		{
			int i = 0;
			javax.telephony.TerminalConnection[] terminalconnectionArray1 = b.getTerminalConnections();
			if (terminalconnectionArray1 == null || terminalconnectionArray1.Length == 0)
			{
				return true;
			}
			for (int i1 = 0; i1 < terminalconnectionArray1.Length; ++i1)
			{
				if (terminalconnectionArray1[i1].getConnection().getCall() != null && java.lang.Object.instancehelper_equals(terminalconnectionArray1[i1].getConnection().getCall(), a.getCall()))
				{
					i++;
				}
			}
			return i <= 0;
		}
		
		// Builds a new capabilities object on every call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public javax.telephony.capabilities.TerminalConnectionCapabilities getCapabilities()
		{
			return new TermConnCapabilitiesImpl(this);
		}
		
		// Requires core state 66 together with call-control state 100 (BRIDGED); join() checks
		// this first.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isPassiveBridged()
		{
			if (66 == getState() && 100 == getCallControlState())
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string getCallControlStateName()
		{
			return callControlStateToString(getCallControlState());
		}
		
		// Codes outside 96..103 produce "Illegal:" followed by the number, for example 104 gives
		// "Illegal:104".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static string callControlStateToString(int a)
		{
			switch (a)
			{
				case 96: 
					return "IDLE";
				
				case 97: 
					return "RINGING";
				
				case 98: 
					return "TALKING";
				
				case 99: 
					return "HELD";
				
				case 100: 
					return "BRIDGED";
				
				case 101: 
					return "INUSE";
				
				case 103: 
					return "UNKNOWN";
				
				case 102: 
					return "DROPPED";
				
				default: 
					return new System.Text.StringBuilder().Append("Illegal:").Append(a).ToString();
				}
		}
		
		// Same test as isTalking, used by the recording checks.
		internal bool isInTalkingState()
		{
			if (callControlState == 98)
			{
				return true;
			}
			return false;
		}
		
		// Requires an active leg with a line, the provider's recording capability, and a line
		// recording configuration equal to 2. The checks run in this order, so a missing leg or
		// line returns false before the provider is consulted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isRecordingConfigured()
		{
			if (activeCallLeg == null)
			{
				return false;
			}
			if (activeCallLeg.getLine() == null)
			{
				return false;
			}
			if (((ProviderCapabilitiesImpl) provider.getProviderCapabilities()).canRecord() && 2 == activeCallLeg.getLine().getRecordingConfig())
			{
				return true;
			}
			return false;
		}
		
		// Uses 1 as the invocation type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidArgumentException" })]
		public void startRecording(int i)
		{
			startRecording(i, 1);
		}
		
		// Checks the provider state first, then asks the active leg to start recording. A
		// CCNException picks an entry point by hresult, and the cases chain with goto case. As
		// long as handle returns, each later handler down to default is also called. For example,
		// -1932787708 clears the connection first and then reports the whole chain.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidArgumentException" })]
		public void startRecording(int i1, int i2)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: startRecording() with").Append("tonedir=").Append(i1).Append(" and invocationType=").Append(i2).ToString());
			}
			provider.assertValidState();
			try
			{
				activeCallLeg.startRecording(i1, i2);
			}
			catch (System.Exception exception)
			{
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (ex is CCNException)
				{
					int hresult = ((CCNException) ex).getHResult();
					switch (hresult)
					{
						case -1932787708: 
							connection.clearConnection();
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), "Illegal Handle.", hresult));
							goto case -1932787707;
						
						case -1932787707: 
						case -1932787536: 
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, "Unable to record the call. ", hresult));
							goto case -1932787703;
						
						case -1932787703: 
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, 91, "Connection is not in a valid state. ", hresult));
							goto case -1932787532;
						
						case -1932787532: 
							provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("Invalid playtoneDirection or invocationType used"));
							goto case -1932787476;
						
						case -1932787476: 
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, "Built in bridge not configured. ", hresult));
							goto case -1932787483;
						
						case -1932787483: 
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(4, "pending start recording request", hresult));
							goto case -1932787477;
						
						case -1932787477: 
							provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "Invalid recording configuration on address", hresult));
							goto case -1932787480;
						
						case -1932787480: 
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(4, "recording already in progress", hresult));
							goto case -1932787481;
						
						case -1932787481: 
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Start Recording request failed: ").Append(ex).ToString(), hresult));
							goto case -1932787559;
						
						case -1932787559: 
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Target device doesn't support this feature ").Append(ex).ToString(), hresult));
							goto case -1932787450;
						
						case -1932787450: 
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), "Request failed because the call is currently playing an early announcement", hresult));
							goto default;
						
						default: 
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Recording request failed: ").Append(ex).ToString(), hresult));
							break;
						}
				}
				else
				{
					provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException: ").Append(ex).ToString()));
				}
			}
		}
		
		// Unlike startRecording, this does not call assertValidState. Instead, when the provider
		// state is not 16 (IN_SERVICE), it only traces and returns. CCNException hresults are
		// reported through a goto case chain, in the same way as startRecording.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidArgumentException", "javax.telephony.PrivilegeViolationException", "javax.telephony.InvalidStateException" })]
		public void stopRecording(int i)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: stopRecording() invocationType=").Append(i).ToString());
			}
			if (provider.getState() != 16)
			{
				if (provider.jtapiDebugTraceEnabled())
				{
					provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Provider not in service").ToString());
				}
				return;
			}
			try
			{
				activeCallLeg.stopRecording(i);
			}
			catch (System.Exception exception)
			{
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (ex is CCNException)
				{
					int hresult = ((CCNException) ex).getHResult();
					switch (hresult)
					{
						case -1932787708: 
							connection.clearConnection();
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), "Illegal Handle.", hresult));
							goto case -1932787478;
						
						case -1932787478: 
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), "Request failed because the recording session is inactive.", hresult));
							goto case -1932787479;
						
						case -1932787479: 
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), "Request failed because there is no recording session.", hresult));
							goto case -1932787482;
						
						case -1932787482: 
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), "Request failed because there is a pending stop recording request.", hresult));
							goto case -1879048192;
						
						case -1879048192: 
							provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("Invalid invocationType used"));
							goto case -1932787477;
						
						case -1932787477: 
							provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "Recording configuration does not match.", hresult));
							goto case -1932787415;
						
						case -1932787415: 
							provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
							goto case -1932787555;
						
						case -1932787555: 
							provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
							goto default;
						
						default: 
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Recording request failed: ").Append(ex).ToString(), hresult));
							break;
						}
				}
				else
				{
					provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException: ").Append(ex).ToString()));
				}
			}
		}
		
		// Requires core state 65. The Condition is created before Answer is sent, so that the 67
		// event set by setState can be caught even if it arrives while Answer is still running.
		// After the wait, an interruption from the final drop is only traced, and a plain timeout
		// reports nothing. finally clears the field so that later events do not signal a stale
		// Condition.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException" })]
		public void answer()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: answer()").ToString());
			}
			provider.assertValidState();
			if (isRinging())
			{
				tcActiveSemaphore = new Condition();
				try
				{
					try
					{
						activeCallLeg.Answer("", 0);
					}
					catch (System.Exception exception)
					{
						java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						// Execution continues to the wait below whenever handle returns, so a
						// failed Answer still waits up to postConditionTimeout.
						if (ex == null)
						{
							throw;
						}
						if (ex is CCNException)
						{
							int hresult = ((CCNException) ex).getHResult();
							switch (hresult)
							{
								case -1932787708: 
								case -1932787703: 
								case -1932787702: 
								case -1932787643: 
									provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
									goto default;
								
								default: 
									provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
									break;
							}
						}
						else
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException: ").Append(ex).ToString()));
						}
					}
					tcActiveSemaphore.waitTrue(postConditionTimeout);
					if (!tcActiveSemaphore.test() && tcActiveSemaphore.interrupted())
					{
						if (provider.jtapiDebugTraceEnabled())
						{
							provider.jtapiDebugTrace(new System.Text.StringBuilder().Append("[").Append(this).Append("] tcAvtiveSemaphore interrupted in answer and returning for").Append(terminal.getName()).ToString());
						}
					}
				}
				finally
				{
					tcActiveSemaphore = null;
				}
			}
			else
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, state, "Request did not meet pre-conditions."));
				return ;
			}
		}
		
		// Wakes an answer() that is waiting, as if the call had become active. With no answer in
		// progress, only answerReleased is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void releaseAnswerThread()
		{
			answerReleased = true;
			if (tcActiveSemaphore != null)
			{
				tcActiveSemaphore.set();
			}
		}
		
		// Ignores both arguments and returns the same capabilities as getCapabilities.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public javax.telephony.capabilities.TerminalConnectionCapabilities getTerminalConnectionCapabilities(javax.telephony.Terminal t, javax.telephony.Address a)
		{
			return getCapabilities();
		}
		
		// Requires TALKING. It sends Hold on the active leg and waits for setCallControlState to
		// reach HELD. If the Condition ends unset because it was interrupted with a cause other
		// than CountedCondition.INITIAL_CAUSE, the post-condition failure is reported. An
		// interruption with the initial cause, or a plain timeout, reports nothing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public void hold()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: hold()").ToString());
			}
			provider.assertValidState();
			if (isTalking())
			{
				tcHeldSemaphore = new Condition();
				try
				{
					try
					{
						activeCallLeg.Hold();
						holdFlag = false;
						holdSecondaryFlag = false;
					}
					catch (System.Exception exception)
					{
						java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (ex == null)
						{
							throw;
						}
						if (ex is CCNException)
						{
							int hresult = ((CCNException) ex).getHResult();
							// Resource errors fall through into clearing the connection and then
							// into the invalid-state and platform reports, so one hresult can
							// produce several handler calls when handle returns.
							switch (hresult)
							{
								case -1932787707: 
								case -1932787704: 
								case -1932787697: 
									provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
									goto case -1932787708;
								
								case -1932787708: 
									connection.clearConnection();
									goto case -1932787703;
								
								case -1932787703: 
								case -1932787453: 
								case -1932787450: 
									provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
									goto default;
								
								default: 
									provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
									break;
							}
						}
						else
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException: ").Append(ex).ToString()));
						}
					}
					tcHeldSemaphore.waitTrue(postConditionTimeout);
					if (!tcHeldSemaphore.test() && tcHeldSemaphore.interrupted())
					{
						if (provider.jtapiDebugTraceEnabled())
						{
							provider.jtapiDebugTrace(new System.Text.StringBuilder().Append("[").Append(this).Append("]tcHeldSemaphore is interrupted ").ToString());
						}
						if (tcHeldSemaphore.getCause() != CountedCondition.INITIAL_CAUSE)
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of hold()"));
						}
					}
				}
				finally
				{
					tcHeldSemaphore = null;
				}
			}
			else
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, callControlState, "Request did not meet pre-conditions."));
				return ;
			}
		}
		
		// Requires HELD. It sends Retrieve on the active leg and waits for TALKING. Unlike hold(),
		// any outcome where the Condition is still unset, whether from a timeout or an
		// interruption, is reported as a failed post-condition.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public void unhold()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: unhold()").ToString());
			}
			provider.assertValidState();
			if (isHeld())
			{
				tcTalkingSemaphore = new Condition();
				try
				{
					try
					{
						activeCallLeg.Retrieve();
					}
					catch (System.Exception exception)
					{
						java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (ex == null)
						{
							throw;
						}
						if (ex is CCNException)
						{
							int hresult = ((CCNException) ex).getHResult();
							switch (hresult)
							{
								case -1932787707: 
								case -1932787704: 
								case -1932787695: 
									provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, JTAPIDecoder.getErrorDescription(hresult), hresult));
									goto case -1932787708;
								
								case -1932787708: 
									connection.clearConnection();
									goto case -1932787703;
								
								case -1932787703: 
								case -1932787643: 
								case -1932787450: 
									provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
									goto default;
								
								default: 
									provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
									break;
							}
						}
						else
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException: ").Append(ex).ToString()));
						}
					}
					tcTalkingSemaphore.waitTrue(postConditionTimeout);
					if (!tcTalkingSemaphore.test())
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of tc.unhold()"));
					}
				}
				finally
				{
					tcTalkingSemaphore = null;
				}
			}
			else
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, callControlState, "Request did not meet pre-conditions."));
				return ;
			}
		}
		
		// Only intercom addresses are supported. They send a talk-back request on the active leg,
		// and every other address type throws MethodNotSupportedExceptionImpl. The passive-bridged
		// check reports through the handler, so execution continues past it whenever handle
		// returns.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public void join()
		{
			if (!isPassiveBridged())
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getCallControlState(), "TerminalConnection state not valid to be held. ", 0));
			}
			if (getConnection().getAddress() is com.calranex.jtapi.extensions.CalranexIntercomAddress)
			{
				try
				{
					getActiveCallLeg().IntercomTalkBackRequest();
				}
				catch (System.Exception exception)
				{
					java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					if (ex is CCNException)
					{
						int i1 = ((CCNException) ex).getHResult();
						// For -1932787555 the invalid-state report runs first. The platform report
						// after the switch runs for every CCNException, including that one.
						switch (i1)
						{
							case -1932787555: 
								provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, 0, JTAPIDecoder.getErrorDescription(i1), i1));
								break;
							}
						provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(i1), i1));
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException: ").Append(ex).ToString()));
					}
				}
				return ;
			}
			String str = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(str);
		}
		
		// Always throws MethodNotSupportedExceptionImpl.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public void leave()
		{
			String str = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(str);
		}
		
		public int getMediaAvailability()
		{
			return 129;
		}
		
		// Returns 2 while the active leg is recording. Otherwise it returns 0, including when no
		// leg is active.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getMediaState()
		{
			if (activeCallLeg == null)
			{
				return 0;
			}
			if (activeCallLeg.isRecording())
			{
				return 2;
			}
			return 0;
		}
		
		// This method and the next four media methods always throw
		// MethodNotSupportedExceptionImpl.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException" })]
		public void useDefaultSpeaker()
		{
			String str = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(str);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException" })]
		public void useRecordURL(java.net.URL url)
		{
			String str = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(str);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException" })]
		public void useDefaultMicrophone()
		{
			String str = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(str);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException" })]
		public void usePlayURL(java.net.URL url)
		{
			String str = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(str);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException", "javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidStateException" })]
		public void startPlaying()
		{
			String str = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(str);
		}
		
		// Does nothing.
		public void stopPlaying()
		{
		}
		
		// Only stores the flag; no command is sent to the leg.
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException", "javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidStateException" })]
		public void setDtmfDetection(bool b)
		{
			int i = b?1:0;
			dtmfDetectionEnabled = i != 0;
		}
		
		// Returns false when no leg is active.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getPrivacyStatus()
		{
			return activeCallLeg != null && activeCallLeg.isPrivacyOn();
		}
		
		// Returns 0 when no leg is active; otherwise it returns the active leg's value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getSelectStatus()
		{
			if (activeCallLeg != null)
			{
				return activeCallLeg.getCallSelectStatus();
			}
			return 0;
		}
		
		// Requires the terminal to be in service. It publishes a new Condition on the call's
		// m_conditionConnRemove so that call-level event code can set or interrupt it, then sends
		// the digits on the active leg and waits. An interrupted wait reports its cause with the
		// failure, and a plain timeout reports the failure without a cause.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException", "javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidStateException" })]
		public void generateDtmf(string str)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: generateDtmf(").Append(str).Append(")").ToString());
			}
			provider.assertValidState();
			Condition dtmfSemaphore = null;
			try
			{
				if (terminal.isInService())
				{
					dtmfSemaphore = new Condition();
					((CallImpl) connection.getCall()).m_conditionConnRemove = dtmfSemaphore;
					try
					{
						activeCallLeg.PlayDTMF(str, 0, 0);
					}
					catch (System.Exception exception)
					{
						java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (ex == null)
						{
							throw;
						}
						if (ex is CCNException)
						{
							int j = ((CCNException) ex).getHResult();
							// The cases chain with goto case. -1932787708 clears the connection
							// and then passes through the resource, invalid-state and platform
							// reports in turn, for as long as handle returns.
							switch (j)
							{
								case -1932787708: 
									connection.clearConnection();
									provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, new System.Text.StringBuilder().Append("Illegal handle - clearing connection. (0x").Append(java.lang.Integer.toHexString(j)).Append(")").ToString()));
									goto case -1932787707;
								
								case -1932787707: 
								case -1932787704: 
								case -1932787695: 
									provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, JTAPIDecoder.getErrorDescription(j), j));
									goto case -1932787703;
								
								case -1932787703: 
								case -1932787450: 
									provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), JTAPIDecoder.getErrorDescription(j), j));
									goto default;
								
								default: 
									provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(j), j));
									break;
							}
						}
						else
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException: ").Append(ex).ToString()));
						}
					}
					dtmfSemaphore.waitTrue(postConditionTimeout);
					if (!dtmfSemaphore.test())
					{
						if (dtmfSemaphore.interrupted())
						{
							int cause = dtmfSemaphore.getCause();
							provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of generateDtmf()", cause));
						}
						else
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of generateDtmf()"));
						}
					}
				}
				else
				{
					provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, callControlState, "Request did not meet pre-conditions."));
				}
			}
			finally
			{
				// m_conditionConnRemove is cleared only if it still holds this request's semaphore,
				// so a newer generateDtmf on the same call keeps its own.
				if (dtmfSemaphore != null && java.lang.Object.instancehelper_equals(dtmfSemaphore, ((CallImpl) connection.getCall()).m_conditionConnRemove))
				{
					((CallImpl) connection.getCall()).m_conditionConnRemove = null;
				}
			}
		}
		
		// Produces "[terminal/connection]->STATE", for example "[T1/C1]->TALKING". Every trace
		// message in this class embeds this text through Append(this).
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			java.lang.StringBuffer stringbuffer1 = new java.lang.StringBuffer(64);
			stringbuffer1.append('[');
			stringbuffer1.append(terminal);
			stringbuffer1.append('/');
			stringbuffer1.append(connection);
			stringbuffer1.append("]->");
			stringbuffer1.append(getCallControlStateName());
			return stringbuffer1.toString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.PrivilegeViolationException" })]
		public void assertValidTerminal()
		{
			// Reports a privilege violation when the terminal lies outside the provider's domain.
			if (!terminal.isInProviderDomain())
			{
				provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "TerminalConnection terminal is not in the Provider's domain."));
			}
		}
		
		// Starts recording with argument 3 and, through startRecording(int), invocation type 1. A
		// privilege violation is turned into a PlatformExceptionImpl sent to the handler. Every
		// other exception is rethrown unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException", "javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidStateException" })]
		public void startRecording()
		{
			try
			{
				startRecording(3);
			}
			catch (System.Exception exception)
			{
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (ex is javax.telephony.PrivilegeViolationException)
				{
					provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("No privileges to start recording ").Append(ex).ToString()));
				}
				else if (ex is javax.telephony.ResourceUnavailableException)
				{
					throw;
				}
				else if (ex is javax.telephony.InvalidStateException)
				{
					throw;
				}
				else
				{
					throw;
				}
			}
		}
		
		// Uses invocation type 1. Every Java exception, including handler-raised ones, is traced
		// and swallowed. Only exceptions that MapException cannot map escape.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void stopRecording()
		{
			try
			{
				stopRecording(1);
			}
			catch (System.Exception exception)
			{
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("] stopRecording() failed, exception suppressed.\n").Append(java.lang.Throwable.instancehelper_toString(ex)).ToString());
			}
		}
		
		// Returns the cached object if there is one. Otherwise it builds one from the active leg's
		// recorder attributes and caches it. When the leg has no such attributes, null is returned
		// and nothing is cached, so the next call asks the leg again.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public com.calranex.jtapi.extensions.CalranexRecorderInfo getCalranexRecorderInfo()
		{
			if (recorderInfo != null)
			{
				return recorderInfo;
			}
			com.calranex.cti.client.CCNCallAttributeInfo ccncallattributeinfo1 = activeCallLeg.getRecorderInfo();
			if (ccncallattributeinfo1 == null)
			{
				return null;
			}
			CallManager callmanager1 = ((CallImpl) connection.getCall()).m_callManager;
			AddressImpl addressimpl1 = callmanager1.I(ccncallattributeinfo1.number, ccncallattributeinfo1.partition, 0);
			recorderInfo = new CalranexRecorderInfoImpl(addressimpl1, ccncallattributeinfo1.deviceName, ccncallattributeinfo1.callRecordingType);
			return recorderInfo;
		}
		
		// Caches like getCalranexRecorderInfo. The attribute type maps 1 to 1 and 4 to 2, and any
		// other value keeps the default 1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public com.calranex.jtapi.extensions.CalranexMonitorInitiatorInfo getCalranexMonitorInitiatorInfo()
		{
			if (monitorInitiatorInfo != null)
			{
				return monitorInitiatorInfo;
			}
			com.calranex.cti.client.CCNCallAttributeInfo ccncallattributeinfo1 = activeCallLeg.getMonitorInitiatorInfo();
			if (ccncallattributeinfo1 == null)
			{
				return null;
			}
			CallManager callmanager1 = ((CallImpl) connection.getCall()).m_callManager;
			AddressImpl addressimpl1 = callmanager1.I(ccncallattributeinfo1.number, ccncallattributeinfo1.partition, 1);
			int i1 = 1;
			switch (ccncallattributeinfo1.callAttributeType)
			{
				case 1: 
					i1 = 1;
					break;
				
				case 4: 
					i1 = 2;
					break;
			}
			monitorInitiatorInfo = new CalranexMonitorInitiatorInfoImpl(addressimpl1, ccncallattributeinfo1.deviceName, ccncallattributeinfo1.callID, i1, ccncallattributeinfo1.toneDirection);
			return monitorInitiatorInfo;
		}
		
		// Resolves the address through provider.findMonitoringAddress instead of the call's
		// manager. The attribute type maps 2 to 1 and 5 to 2, and any other value keeps the
		// default 1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public com.calranex.jtapi.extensions.CalranexMonitorTargetInfo getCalranexMonitorTargetInfo()
		{
			if (monitorTargetInfo != null)
			{
				return monitorTargetInfo;
			}
			com.calranex.cti.client.CCNCallAttributeInfo ccncallattributeinfo1 = activeCallLeg.getMonitorTargetInfo();
			if (ccncallattributeinfo1 == null)
			{
				return null;
			}
			AddressImpl addressimpl1 = provider.findMonitoringAddress(ccncallattributeinfo1.number, ccncallattributeinfo1.partition, 5);
			int i1 = 1;
			switch (ccncallattributeinfo1.callAttributeType)
			{
				case 2: 
					i1 = 1;
					break;
				
				case 5: 
					i1 = 2;
					break;
			}
			monitorTargetInfo = new CalranexMonitorTargetInfoImpl(addressimpl1, ccncallattributeinfo1.deviceName, ccncallattributeinfo1.callID, i1, ccncallattributeinfo1.toneDirection);
			return monitorTargetInfo;
		}
		
		// A null streamDN is reported through the handler, and execution continues if handle
		// returns. A null calling-party number is sent as an empty string. Error hresults chain
		// from resource to invalid-state to platform reports.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.PlatformException", "javax.telephony.InvalidStateException", "javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidArgumentException" })]
		public void addMediaStream(string str1, string str2)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: addMediaStream(streamDN=").Append(str1).Append(", callingPartyNumber=").Append(str2).Append(")").ToString());
			}
			if (str1 == null)
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), "streamDN is null during a request to addMediaStream", -1932787532));
			}
			if (str2 == null)
			{
				str2 = "";
			}
			try
			{
				activeCallLeg.StartSendMediaToBIB(str1, str2);
			}
			catch (System.Exception exception)
			{
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (ex is CCNException)
				{
					int i1 = ((CCNException) ex).getHResult();
					switch (i1)
					{
						case -1932787536: 
						case -1932787476: 
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, JTAPIDecoder.getErrorDescription(i1), i1));
							goto case -1932787471;
						
						case -1932787471: 
						case -1932787470: 
						case -1932787448: 
						case -1932787447: 
						case -1932787446: 
						case -1932787439: 
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), JTAPIDecoder.getErrorDescription(i1), i1));
							goto default;
						
						default: 
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append(JTAPIDecoder.getErrorDescription(i1)).Append(ex).ToString(), i1));
							break;
						}
				}
				else
				{
					provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException while trying to add Media Stream: ").Append(ex).ToString()));
				}
			}
		}
		
		// Same error mapping as addMediaStream, with a slightly different set of invalid-state
		// hresults.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.ResourceUnavailableException" })]
		public void removeMediaStream()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: removeMediaStream()").ToString());
			}
			try
			{
				activeCallLeg.StopSendMediaToBIB();
			}
			catch (System.Exception exception)
			{
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (ex is CCNException)
				{
					int i1 = ((CCNException) ex).getHResult();
					switch (i1)
					{
						case -1932787536: 
						case -1932787476: 
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, JTAPIDecoder.getErrorDescription(i1), i1));
							goto case -1932787471;
						
						case -1932787471: 
						case -1932787470: 
						case -1932787447: 
						case -1932787445: 
						case -1932787440: 
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), JTAPIDecoder.getErrorDescription(i1), i1));
							goto default;
						
						default: 
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append(JTAPIDecoder.getErrorDescription(i1)).Append(ex).ToString(), i1));
							break;
						}
				}
				else
				{
					provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("Exception other than CCNException while trying to add Media Stream: ").Append(ex).ToString()));
				}
			}
		}
		
		// Requires the call in state 33 (ACTIVE) and an active leg; a missing leg is reported as a
		// platform failure. Error hresults enter a long goto case chain that runs from connection
		// clearing through invalid-state, resource, party, argument, privilege and platform
		// reports down to default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.ResourceUnavailableException", "javax.telephony.PrivilegeViolationException", "javax.telephony.InvalidPartyException", "javax.telephony.InvalidArgumentException", "javax.telephony.InvalidStateException" })]
		public void updateMonitorType(int i1, int i2)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: updateMonitorType() with").Append("  Type =")
					.Append(i1)
					.Append("dir=")
					.Append(i2)
					.ToString());
			}
			provider.assertValidState();
			if (getConnection().getCall().getState() != 33)
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, getConnection().getCall().getState(), "Did not meet pre-conditions. Call is not ACTIVE"));
			}
			if (activeCallLeg != null)
			{
				try
				{
					activeCallLeg.updateMonitorType(i1, i2);
				}
				catch (System.Exception exception)
				{
					java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					if (ex is CCNException)
					{
						int i3 = ((CCNException) ex).getHResult();
						switch (i3)
						{
							case -1932787708: 
								connection.clearConnection();
								goto case -1932787703;
							
							case -1932787703: 
							case -1932787643: 
							case -1932787470: 
							case -1932787447: 
							case -1932787443: 
								provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 5, getState(), JTAPIDecoder.getErrorDescription(i3), i3));
								goto case -1932787536;
							
							case -1932787536: 
							case -1932787489: 
							case -1932787476: 
								provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, JTAPIDecoder.getErrorDescription(i3), i3));
								goto case -1932787599;
							
							case -1932787599: 
							case -1932787444: 
								provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(i3), i3));
								goto case -1932787473;
							
							case -1932787473: 
							case -1932787435: 
							case -1879048192: 
								provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(JTAPIDecoder.getErrorDescription(i3)));
								goto case -1932787518;
							
							case -1932787518: 
							case -1932787452: 
								provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, JTAPIDecoder.getErrorDescription(i3), i3));
								goto case -1932787564;
							
							case -1932787564: 
							case -1932787442: 
							case -1932787441: 
							case -1932787438: 
								provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(i3), i3));
								goto default;
							
							default: 
								provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append(JTAPIDecoder.getErrorDescription(i3)).Append(ex).ToString(), i3));
								break;
							}
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("updateMonitorType request failed: ").Append(ex).ToString()));
					}
				}
			}
			else
			{
				provider.getExHandler().handle(this, new PlatformExceptionImpl("updateMonitorType request failed: activeCallLeg is null"));
			}
		}
		
		// Only tone directions 0 and 1 are accepted. Direction 0 is refused on media and route
		// terminals. Both checks report through the handler and do not return by themselves. With
		// no active leg the method returns silently.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidArgumentException", "javax.telephony.PlatformException" })]
		public void playTone(int i1, int i2)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new System.Text.StringBuilder().Append("[").Append(this).Append("]Request: playTone() with").Append("  Type =")
					.Append(i1)
					.Append("dir=")
					.Append(i2)
					.ToString());
			}
			provider.assertValidState();
			if (i2 != 0 && i2 != 1)
			{
				provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("Unsupported toneDirection"));
			}
			if (i2 == 0)
			{
				if (getTerminal() is com.calranex.jtapi.extensions.CalranexMediaTerminal || getTerminal() is com.calranex.jtapi.extensions.CalranexRouteTerminal)
				{
					provider.getExHandler().handle(this, new PlatformExceptionImpl("Tone cannot be played locally on CalranexMediaTerminal or CalranexRouteTerminal"));
				}
			}
			if (activeCallLeg != null)
			{
				try
				{
					activeCallLeg.PlayTone(i1, i2);
				}
				catch (System.Exception exception)
				{
					java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					if (ex is CCNException)
					{
						int i3 = ((CCNException) ex).getHResult();
						switch (i3)
						{
							// An illegal-handle hresult clears the connection and then flows
							// through the argument and platform reports below it.
							case -1932787708: 
								connection.clearConnection();
								provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(i3), i3));
								goto case -1932787435;
							
							case -1932787435: 
								provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(JTAPIDecoder.getErrorDescription(i3)));
								goto case -1932787703;
							
							case -1932787703: 
							case -1932787674: 
							case -1932787564: 
							case -1879048192: 
								provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(i3), i3));
								goto default;
							
							default: 
								provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append(JTAPIDecoder.getErrorDescription(i3)).Append(ex).ToString(), i3));
								break;
							}
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new System.Text.StringBuilder().Append("playTone request failed: ").Append(ex).ToString()));
					}
				}
				return ;
			}
			return ;
		}
	}
}
