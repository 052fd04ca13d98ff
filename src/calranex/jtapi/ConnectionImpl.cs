/*
 * Represents one party's connection within a JTAPI call and carries out actions on it by
 * delegating to the ICCNCall legs it holds. It tracks two state numbers: the core connection state
 * (48–54) and the call-control state (80–91). A connection may hold several legs in ccnCalls.
 * activeCall is preferably one that is not remote-in-use, and a requestController, once set,
 * steers the next disconnect or park to its terminal connection's leg. Incoming events change
 * state only through setState and setCallControlState, which accept listed transitions and signal
 * disconnectCondition or alertingCondition so that disconnect, reject and accept can block until
 * the event arrives or postConditionTimeout passes. Failures go to the provider's exception
 * handler, with hResult codes sorted into JTAPI exception kinds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.calranex.cti.client;
using com.calranex.cti.util;
using com.calranex.jtapi.extensions;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.telephony;
using javax.telephony.callcontrol;
using javax.telephony.capabilities;
using Exception = java.lang.Exception;
using Iterator = com.calranex.cti.util.Iterator;
#pragma warning disable 109

namespace com.calranex.jtapi
{
	[ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexConnection", "javax.telephony.callcontrol.CallControlConnection" }), SourceFileAttribute("CTQF")]
	public class ConnectionImpl : ObjectContainerImpl, CalranexConnection, CallControlConnection, Connection, CalranexObjectContainer
	{
		internal ProviderImpl provider;

		internal CallImpl call;

		internal AddressImpl address;

		// Leg used by default for accept, reject, dial and park; removeCCNCall re-picks it,
		// preferring a leg that is not remote-in-use.
		internal ICCNCall activeCall;

		// Every leg attached to this connection, without duplicates; disconnect and redirect walk
		// copies of it rather than the live list.
		internal ArrayList ccnCalls;

		// Also serves as the monitor for every access to itself, so its element order and count
		// are read under the same lock that adds and removes.
		internal ArrayList terminalConnections;

		// Core connection state; setState accepts only values 49 to 54, and the constructor stores
		// whatever state it is given.
		internal int state;

		// Call-control state; callControlStateToString gives the names, and setCallControlState
		// enforces the allowed transitions.
		internal int callControlState;

		internal string info;

		// Set only while disconnect, tryDisconnect or reject is waiting; removeCCNCall signals it
		// when any leg goes away, and each waiter nulls it in finally.
		internal Condition disconnectCondition;

		// Set only while accept waits; the ALERTING transition signals it and the DISCONNECTED
		// transition interrupts it.
		internal Condition alertingCondition;

		internal int reason;

		// Identity handed to applications; it is either derived from the active leg's call ID or,
		// for external connections, an ExternalConnID.
		internal ConnectionIDImpl connectionID;

		// True when the address was not updatable or the connection was not built as internal;
		// external connections are refused by canAccept, canRedirect and canPark.
		internal bool external;

		// Read once from the provider in the constructor; every post-condition wait in this class
		// uses it as its limit in milliseconds.
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private long postConditionTimeout;

		// One-shot selector: disconnect, tryDisconnect, park and getConnectionID clear it after
		// use, so it affects only the next of those requests.
		internal TerminalConnection requestController;

		internal CalranexHuntConnection huntConnection;

		// Changed only by updateAddressPI, where 2 sets it and 3 clears it.
		internal bool addressPI;

		internal bool flag;

		// Hash of the call ID that the OFFERED transition last accepted; a different hash lets
		// OFFERED be re-entered from ALERTING, ESTABLISHED or OFFERED.
		internal int callIdHash;

		internal string prefixCode;

		// Leg used for DisconnectFromConference when a party can't be dropped through one of this
		// connection's own legs.
		internal ICCNCall confCtlCCNCall;

		// Call ID handed to DisconnectFromConference when disconnect() removes an external
		// conference party.
		internal CCNCallID conferenceCI;

		// Maps each party-info object to the call ID of its leg; the value may be null, and
		// clearPartyInfoWithNullCi removes such entries.
		internal HashMap partyInfoTable;

		// Maps each leg to the unique ID its call info reported when the leg was added;
		// getUniqueID reads it back.
		internal Hashtable uniqueIDs;

		// Drops every party entry whose call ID is null. The keys are copied to an array first, so
		// removing entries does not run into a live key-set iterator.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void clearPartyInfoWithNullCi()
		{
			CalranexPartyInfo[] array = getPartyInfo();
			for (int i = 0; i < array.Length; i++)
			{
				if (partyInfoTable.get(array[i]) == null)
				{
					removePartyInfo(array[i]);
				}
			}
		}

		// A null party is ignored, but a null call ID is stored. Putting an existing key replaces
		// its call ID.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addPartyInfo(CalranexPartyInfo cpi, CCNCallID ccncid)
		{
			if (cpi != null)
			{
				partyInfoTable.put(cpi, ccncid);
			}
		}

		// Replaces the party entry that already points at this call ID. Example: with {A→id1},
		// updatePartyInfo(B, id1) copies A's bridge participant ID (if any) onto B, removes A and
		// leaves {B→id1}. Only the first matching key is replaced, and both objects must be
		// CalranexPartyInfoImpl for the casts to work.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void updatePartyInfo(CalranexPartyInfo cpi, CCNCallID ccncid)
		{
			if (partyInfoTable.containsValue(ccncid))
			{
				CalranexPartyInfo[] array = getPartyInfo();
				for (int i = 0; i < array.Length; i++)
				{
					// Null values are skipped, so a null ccncid never replaces an entry and only
					// adds one.
					if (partyInfoTable.get(array[i]) != null && ((CCNCallID)partyInfoTable.get(array[i])).equals(ccncid))
					{
						if (((CalranexPartyInfoImpl)array[i]).getBridgeParticipantID() != null)
						{
							((CalranexPartyInfoImpl)cpi).setBridgeParticipantID(((CalranexPartyInfoImpl)array[i]).getBridgeParticipantID());
						}
						removePartyInfo(array[i]);
						break;
					}
				}
			}
			addPartyInfo(cpi, ccncid);
		}

		public virtual int getReason()
		{
			return reason;
		}

		internal bool isExternal()
		{
			return external;
		}

		// True in state 51 (CONNECTED).
		internal bool isConnectionConnected()
		{
			return state == 51;
		}

		// True when one of the terminal connections is TALKING (98) or HELD (99).
		internal bool isTermConnActiveOrHeld()
		{
			TerminalConnection[] array = getTerminalConnections();
			if (array != null)
			{
				for (int i = 0; i < array.Length; i++)
				{
					if (((TerminalConnectionImpl)array[i]).isTalking() || ((TerminalConnectionImpl)array[i]).isHeld())
					{
						return true;
					}
				}
			}
			return false;
		}

		// Decides whether a disconnect should wait for a leg to be removed. It returns true when
		// there are no terminal connections, or when the number of local legs equals the leg count
		// of the first terminal connection and either that count is at most 1 or no
		// requestController is set. Example: 2 local legs, first terminal connection reports 2,
		// controller set → false, because only the controller's leg will be dropped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool needsDisconnectCondition()
		{
			ArrayList vectorLight;
			Monitor.Enter((vectorLight = terminalConnections));
			try
			{
				if (terminalConnections.isEmpty())
				{
					return true;
				}
				// Counted while holding the terminalConnections lock, so the comparison uses a
				// consistent first element.
				int num = countActiveCCNCalls();
				TerminalConnectionImpl terminalConnectionImpl = (TerminalConnectionImpl)terminalConnections.firstElement();
				if (terminalConnectionImpl != null && num == terminalConnectionImpl.getNumOfCCNCalls())
				{
					if (num <= 1 || requestController == null)
					{
						return true;
					}
					return false;
				}
			}
			finally
			{
				Monitor.Exit((object)vectorLight);
			}
			return false;
		}

		// An external party in a conference can always be disconnected, since disconnect() drops
		// it through the conference leg rather than through activeCall. Otherwise a local
		// activeCall on an internal connection is needed, and the state must be 49, 50, 51, 53 or
		// 54; states 48 and 52 fail.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool canDisconnect()
		{
			if (isExternal() && call.isConference())
			{
				return true;
			}
			if (activeCall == null || activeCall.isRemoteInUse() || isExternal())
			{
				if (provider.jtapiDebugTraceEnabled())
				{
					provider.traceRequest(new StringBuffer().append("[ CanDisconnect() returning false, CCNCall in not active, CCNCall= ]").append((object)activeCall).toString());
				}
				return false;
			}
			switch (state)
			{
			default:
				return false;
			case 49:
			case 50:
			case 51:
			case 53:
			case 54:
				return true;
			}
		}

		internal ICCNCall getActiveCall()
		{
			return activeCall;
		}

		// A variant of disconnect() that throws directly instead of going through the exception
		// handler, skips the provider state check, and returns silently for an
		// ExtraProviderAddress. An idle or disconnected connection is only cleared.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException" })]
		public void tryDisconnect()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: disconnect()").toString());
			}
			if (isIdleOrDisconnected())
			{
				clearConnection();
				return;
			}
			if (address is ExtraProviderAddress)
			{
				return;
			}
			if (!canDisconnect())
			{
				throw new InvalidStateExceptionImpl(this, 2, state, "Did not meet pre-conditions.");
			}
			// Keeps the mapped exception so it can be translated after the inner try, outside the
			// catch that resets the condition.
			Exception failure = null;
			try
			{
				if (needsDisconnectCondition())
				{
					disconnectCondition = new Condition();
				}
				try
				{
					ICCNCall iCCNCall = getRequestControllerCall();
					if (iCCNCall != null)
					{
						// Only the controller's leg is dropped, and the controller is cleared at
						// once, so a repeated call falls back to dropping every local leg.
						iCCNCall.Disconnect();
						requestController = null;
					}
					else
					{
						// Copied first because leg removals during the loop change ccnCalls.
						ICCNCall[] array = new ICCNCall[ccnCalls.size()];
						ccnCalls.copyInto(array);
						for (int i = 0; i < array.Length; i++)
						{
							if (!array[i].isRemoteInUse())
							{
								array[i].Disconnect();
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					// Maps the runtime exception to a java.lang.Exception; when no mapping exists,
					// the original is rethrown unchanged.
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					failure = ex2;
				}
			}
			catch
			{
				// Any exception escaping the request phase must not leave a stale condition for a
				// later removeCCNCall to signal.
				disconnectCondition = null;
				throw;
			}
			if (failure != null)
			{
				try
				{
					if (failure is CCNException)
					{
						// The first code clears the connection and throws ResourceUnavailable. The
						// next three first go to the handler as InvalidState, and if the handler
						// returns, every code ends in a thrown PlatformExceptionImpl.
						int hResult = ((CCNException)failure).getHResult();
						switch (hResult)
						{
						case -1932787708:
							clearConnection();
							throw new ResourceUnavailableException(1, new StringBuffer().append("Illegal handle - clearing connection. (0x").append(Integer.toHexString(hResult)).append(")").toString());
						case -1932787703:
						case -1932787453:
						case -1932787450:
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						}
						throw new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult);
					}
					throw new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)failure).toString());
				}
				finally
				{
					disconnectCondition = null;
				}
			}
			try
			{
				// Waits for removeCCNCall to signal that a leg went away; a timeout without that
				// signal is an error.
				if (disconnectCondition != null)
				{
					disconnectCondition.waitTrue(postConditionTimeout);
					if (!disconnectCondition.test())
					{
						throw new PlatformExceptionImpl("Could not meet post conditions of disconnect()");
					}
				}
			}
			finally
			{
				disconnectCondition = null;
			}
		}

		// Checks go to the exception handler, and the controller is stored only if none of them
		// throws. The messages mark TerminalConnection state 66 as PASSIVE and 68 as DROPPED, and
		// connection states 48, 52, 53 and 54 are refused.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidArgumentException", "javax.telephony.InvalidStateException" })]
		public virtual void setRequestController(TerminalConnection tc)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: setRequestController (")
					.append((object)tc)
					.append(")")
					.toString());
			}
			if (tc == null || (tc.getConnection() != null && !tc.getConnection().Equals(this)))
			{
				provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl("The TerminalConnection provided is not associated with this Connection."));
			}
			if (state == 53 || state == 52 || state == 48 || state == 54)
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, state, "Connection state in inValid"));
			}
			if (tc.getState() == 66)
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(tc, 5, tc.getState(), "TerminalConnection state is PASSIVE."));
			}
			if (tc.getState() == 68)
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(tc, 5, tc.getState(), "TerminalConnection state is DROPPED."));
			}
			requestController = tc;
		}

		// Passes a null calling-party number and option 0 to the eight-argument overload, which
		// fills in the remaining defaults for the full redirect.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public Connection redirect(string str1, bool b, int i1, int i2, int i3, string str2)
		{
			int condition = (b ? 1 : 0);
			return redirect(str1, condition != 0, i1, i2, i3, str2, (string)null, 0);
		}

		// Main redirect. It validates, picks the leg, optionally arms a counted condition for the
		// new connection, sends Redirect and then returns the resulting connection. The
		// calling-party option i4 may be 0, or 1 only when provider capabilities allow modifying
		// the calling party; any other value is reported as a privilege violation.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public Connection redirect(string str1, bool b, int i1, int i2, int i3, string str2, string str3, int i4, string str4, string str5, int i5, byte[] barr)
		{
			int condition = (b ? 1 : 0);
			// The called-address option outside 0–2 falls back to 0; for example 5 becomes 0.
			if (i2 != 0 && i2 != 1 && i2 != 2)
			{
				i2 = 0;
			}
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: redirect(")
					.append(str1)
					.append(", ")
					.append(JTAPIDecoder.getRedirectCondition(condition != 0))
					.append(", ")
					.append(JTAPIDecoder.getRedirectCallingSearchSpace(i1))
					.append(", ")
					.append(JTAPIDecoder.getRedirectCalledAddressOption(i2))
					.append(",")
					.append(JTAPIDecoder.getRedirectReason(i3))
					.append(",")
					.append(str2)
					.append(",")
					.append(str3)
					.append(",")
					.append(JTAPIDecoder.getModifiedCallingPartyOption(i4))
					.append(",")
					.append(i5)
					.append(")")
					.toString());
			}
			provider.assertValidState();
			assertValidAddress();
			// Reported through the handler; if the handler returns, the request continues with the
			// empty destination.
			if (str1 == null || str1.Length == 0)
			{
				provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, "Destination must be a valid telephone number."));
			}
			CountedCondition clt = null;
			try
			{
				// Prefers the request controller's leg but does not clear the controller, unlike
				// disconnect and park.
				ICCNCall iCCNCall = getRequestControllerCall();
				if (iCCNCall == null)
				{
					iCCNCall = activeCall;
				}
				if (!canRedirect(iCCNCall))
				{
					provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, state, "Did not meet pre-conditions."));
					return null;
				}
				// When a new connection is expected, the counted condition is placed on the call
				// so the call can count the connection when it appears.
				int num = (expectsRedirectConnection(str1, i1) ? 1 : 0);
				if (num != 0)
				{
					clt = new CountedCondition();
					call.m_conditionConnReady = clt;
					if (provider.jtapiDebugTraceEnabled())
					{
						provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("] creating redirectConnAddedSemaphore").toString());
					}
				}
				try
				{
					if (i4 == 0 || (i4 == 1 && ((ProviderCapabilitiesImpl)provider.getProviderCapabilities()).canModifyCallingParty()))
					{
						iCCNCall.Redirect(str1, condition != 0, i1, i2, i3, str2, str3, i4, str4, str5, i5, barr);
					}
					else
					{
						provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "Redirect Failure : User cannot to change CGPN"));
					}
				}
				catch (System.Exception ex)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					if (ex2 is CCNException)
					{
						int hResult = ((CCNException)ex2).getHResult();
						// stage is the entry point into the chain of handle calls below. Each
						// lower stage also passes through every later call, so the first handler
						// call that throws decides the exception. Example: the code mapped to
						// stage 2 tries ResourceUnavailable, then InvalidParty, PrivilegeViolation
						// and PlatformException; unlisted codes reach only the final
						// PlatformException.
						int stage;
						switch (hResult)
						{
						case -1932787708:
						case -1932787703:
						case -1932787654:
						case -1932787453:
						case -1932787450:
							stage = 0;
							break;
						case -1932787707:
						case -1932787706:
							stage = 1;
							break;
						case -1932787705:
							stage = 2;
							break;
						case -1932787660:
							stage = 3;
							break;
						case -1932787513:
							stage = 4;
							break;
						case -1932787649:
						case -1932787510:
						case -1932787509:
						case -1932787508:
						case -1932787507:
						case -1932787506:
						case -1932787466:
							stage = 5;
							break;
						default:
							stage = 6;
							break;
						}
						if (stage <= 0)
						{
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
						}
						if (stage <= 1)
						{
							provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(0, JTAPIDecoder.getErrorDescription(hResult), hResult));
						}
						if (stage <= 2)
						{
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hResult), hResult));
						}
						if (stage <= 3)
						{
							provider.getExHandler().handle(this, new InvalidPartyExceptionImpl(1, JTAPIDecoder.getErrorDescription(hResult), hResult));
						}
						if (stage <= 4)
						{
							provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "illegal parameter usage"));
						}
						if (stage <= 5)
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
						}
						provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)ex2).toString()));
					}
				}
				// Without an expected connection, redirecting to this connection's own address
				// name returns this connection, and any other destination returns null.
				if (num == 0)
				{
					if (str1 != null && str1.Equals(address.getName()))
					{
						return this;
					}
					return null;
				}
				if (clt != null)
				{
					// Waits for one new connection. When the count is not reached and the wait was
					// interrupted, a cause other than the initial one is a timeout error and the
					// initial cause yields null; a plain timeout continues to the lookup below.
					clt.waitForCount(1, postConditionTimeout);
					if (clt.test() < 1 && clt.interrupted())
					{
						if (provider.jtapiDebugTraceEnabled())
						{
							provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("] copyConnsAddedSemaphore interrupted in redirect").toString());
						}
						if (clt.getCause() != CountedCondition.INITIAL_CAUSE)
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl("Timeout - Could not meet post conditions of request"));
						}
						else
						{
							return null;
						}
					}
				}
				// Returns the last connection the call lists, or null if it has none.
				Connection[] connections = call.getConnections();
				if (connections != null && connections.Length >= 1)
				{
					return connections[connections.Length - 1];
				}
				return null;
			}
			finally
			{
				// Clears the call's condition only if it is still this request's, so a later
				// redirect's condition is left in place.
				if (clt != null && clt.Equals(call.m_conditionConnReady))
				{
					call.m_conditionConnReady = null;
				}
			}
		}

		public int getState()
		{
			return state;
		}

		public void setCalranexHuntConnection(CalranexHuntConnection chc)
		{
			huntConnection = chc;
		}

		public virtual CalranexHuntConnection getCalranexHuntConnection()
		{
			return huntConnection;
		}

		// The connection counts as leaving for good when at most one leg remains or it is
		// external; setState(52) and the DISCONNECTED transition depend on this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isLastCCNCall()
		{
			if (ccnCalls.size() <= 1)
			{
				return true;
			}
			if (isExternal())
			{
				return true;
			}
			return false;
		}

		public Address getAddress()
		{
			return address;
		}

		public int getCallControlState()
		{
			return callControlState;
		}

		// The leg is added once, but becomes activeCall every time it is local, and its unique ID
		// is refreshed even when it was already present.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void addCCNCall(ICCNCall iccnc)
		{
			if (!ccnCalls.contains(iccnc))
			{
				ccnCalls.addElement(iccnc);
			}
			if (!iccnc.isRemoteInUse())
			{
				activeCall = iccnc;
			}
			uniqueIDs.put(iccnc, iccnc.getCallInfo().getUniqueID());
		}

		// Collapses the connection onto a single leg. The object attached to the old ID is read
		// before connectionID is rebuilt from the new leg's call ID and reattached. The connection
		// becomes internal, and the party table is reset to the single given entry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void replaceCCNCall(ICCNCall iccnc, CalranexPartyInfo cpi)
		{
			activeCall = iccnc;
			ccnCalls.removeAllElements();
			ccnCalls.addElement(iccnc);
			uniqueIDs.put(iccnc, iccnc.getCallInfo().getUniqueID());
			object attachedObject = connectionID.getObject();
			connectionID = new ConnectionIDImpl(iccnc.getCallID(), this);
			connectionID.setObject(attachedObject);
			external = false;
			partyInfoTable.clear();
			addPartyInfo(cpi, iccnc.getCallID());
		}

		public void setConferenceCI(CCNCallID ccncid)
		{
			conferenceCI = ccncid;
		}

		protected internal void setPrefixCode(string str)
		{
			prefixCode = str;
		}

		// A set controller produces a fresh ID from its active leg and is cleared, so the next
		// call returns the stored connectionID.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual CalranexConnectionID getConnectionID()
		{
			if (requestController != null)
			{
				ConnectionIDImpl result = new ConnectionIDImpl(((TerminalConnectionImpl)requestController).getActiveCallLeg().getCallID(), this);
				requestController = null;
				return result;
			}
			return connectionID;
		}

		// A null ID is stored as is; a non-null one is pointed back at this connection.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setConnectionID(ConnectionIDImpl cidi)
		{
			connectionID = cidi;
			cidi?.resetConnectionImpl(this);
		}

		public void setConfCtlCCNCall(ICCNCall iccnc)
		{
			confCtlCCNCall = iccnc;
		}

		// Returns a new array of the current keys, sized from the table, in HashMap iteration
		// order, which is unspecified; an empty table gives an empty array.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual CalranexPartyInfo[] getPartyInfo()
		{
			global::java.util.Iterator iterator = partyInfoTable.keySet().iterator();
			CalranexPartyInfo[] array = new CalranexPartyInfo[partyInfoTable.size()];
			for (int num = 0; iterator.hasNext(); num++)
			{
				array[num] = (CalranexPartyInfo)iterator.next();
			}
			return array;
		}

		// Only 2 and 3 have an effect; every other value leaves addressPI as it was.
		internal void updateAddressPI(int in0)
		{
			switch (in0)
			{
			case 3:
				addressPI = false;
				break;
			case 2:
				addressPI = true;
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void removePartyInfo(CalranexPartyInfo cpi)
		{
			if (cpi != null)
			{
				partyInfoTable.remove(cpi);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isPartyInfoEmpty()
		{
			return partyInfoTable.isEmpty();
		}

		// The connection registers itself with the call and the address before its ID is built.
		// postConditionTimeout is fixed here, state takes the given value after a transient 48,
		// and the call-control state starts at IDLE (80).
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConnectionImpl(ProviderImpl provider, CallImpl call, AddressImpl address, ICCNCall activeCall, int state, int reason, bool internalConnection, bool addressPI, bool flag)
		{
			int num = (addressPI ? 1 : 0);
			int num2 = (flag ? 1 : 0);
			int num3 = (internalConnection ? 1 : 0);
			ccnCalls = new ArrayList();
			terminalConnections = new ArrayList();
			external = false;
			requestController = null;
			huntConnection = null;
			prefixCode = null;
			confCtlCCNCall = null;
			conferenceCI = null;
			partyInfoTable = new HashMap();
			uniqueIDs = new Hashtable();
			this.provider = provider;
			postConditionTimeout = provider.getJtapiPostConditionTimeoutMillis();
			this.call = call;
			this.address = address;
			this.activeCall = activeCall;
			this.state = 48;
			callControlState = 80;
			this.reason = reason;
			this.state = state;
			this.addressPI = num != 0;
			this.flag = num2 != 0;
			this.call.addConnection((Connection)this);
			address.addConnection((Connection)this);
			// Internal only when the address's party info is updatable and the caller asked for an
			// internal connection; only then do the ID, callIdHash and uniqueIDs come from the
			// leg.
			if (address.isPartyInfoUpdatable() && num3 != 0)
			{
				provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("]creating internal connection for ").append(address.toPrintString())
					.toString());
				connectionID = new ConnectionIDImpl(activeCall.getCallID(), this);
				callIdHash = activeCall.getCallID().hashCode();
				uniqueIDs.put(activeCall, activeCall.getCallInfo().getUniqueID());
			}
			else
			{
				provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("]creating external connection for ").append(address.toPrintString())
					.toString());
				connectionID = new ConnectionIDImpl(new ExternalConnID(), this);
				external = true;
			}
			// The leg is recorded for external connections as well, so ccnCalls starts with one
			// element either way.
			ccnCalls.addElement(activeCall);
		}

		// Returns a copy, so callers can iterate while legs are added or removed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ICCNCall[] getCCNCalls()
		{
			ICCNCall[] array = new ICCNCall[ccnCalls.size()];
			ccnCalls.copyInto(array);
			return array;
		}

		// Applies a core state change only if it is allowed from the current state and returns
		// whether it changed. Example: an internal connection in 51 may move to 49, but an
		// external one can move to 49 only from 48 or 54. Moves to 50 and 51 are refused while the
		// call-control state is QUEUED (82), 52 needs isLastCCNCall, 54 is reachable from any
		// other state, and unlisted targets return false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool setState(int newState)
		{
			switch (newState)
			{
			case 49:
				if (isExternal())
				{
					if (state == 48 || state == 54)
					{
						state = newState;
						return true;
					}
				}
				else if (state == 48 || state == 54 || state == 50 || state == 51)
				{
					state = newState;
					return true;
				}
				break;
			case 50:
				if (state == 49 || state == 48 || state == 54)
				{
					if (callControlState != 82)
					{
						state = newState;
						return true;
					}
				}
				break;
			case 51:
				if (state == 50 || state == 49 || state == 48 || state == 54)
				{
					if (callControlState != 82)
					{
						state = newState;
						return true;
					}
				}
				break;
			case 52:
				if (isLastCCNCall() && (state == 51 || state == 50 || state == 49 || state == 48 || state == 54 || state == 53))
				{
					state = newState;
					return true;
				}
				break;
			case 53:
				if (state == 51 || state == 50 || state == 49 || state == 48 || state == 54)
				{
					state = newState;
					return true;
				}
				break;
			case 54:
				if (state != 54)
				{
					state = newState;
					return true;
				}
				break;
			}
			return false;
		}

		// Applies a call-control change only from the allowed states. iccnc is read only for
		// OFFERED and DISCONNECTED. Side effects: ALERTING wakes accept's condition, DISCONNECTED
		// removes the leg and possibly the whole connection, and FAILED reports the cause to the
		// call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool setCallControlState(int newState, int cause, ICCNCall iccnc)
		{
			switch (newState)
			{
			case 81:
				if (callControlState == 80 || callControlState == 91)
				{
					callControlState = newState;
					return true;
				}
				// Lets a different leg re-offer the connection: an internal connection in
				// ALERTING, ESTABLISHED or OFFERED whose stored hash differs from the leg's call
				// ID hash takes the new hash and becomes OFFERED.
				if (!isExternal() && callIdHash != iccnc.getCallID().hashCode())
				{
					if (callControlState == 83 || callControlState == 88 || callControlState == 81)
					{
						callIdHash = iccnc.getCallID().hashCode();
						callControlState = newState;
						return true;
					}
				}
				return false;
			case 82:
			case 84:
				if (callControlState == 80 || callControlState == 91)
				{
					callControlState = newState;
					return true;
				}
				return false;
			case 83:
				if (callControlState == 81 || callControlState == 80 || callControlState == 91)
				{
					callControlState = newState;
					if (alertingCondition != null)
					{
						alertingCondition.set();
					}
					return true;
				}
				return false;
			case 85:
				if (callControlState == 84 || callControlState == 80 || callControlState == 91)
				{
					callControlState = newState;
					return true;
				}
				return false;
			case 86:
				if (callControlState == 80 || callControlState == 81 || callControlState == 91)
				{
					callControlState = newState;
					return true;
				}
				return false;
			case 87:
				if (callControlState == 80 || callControlState == 86 || callControlState == 81 || callControlState == 91)
				{
					callControlState = newState;
					return true;
				}
				return false;
			case 88:
				if (callControlState == 87 || callControlState == 86 || callControlState == 80 || callControlState == 83 || callControlState == 81 || callControlState == 85 || callControlState == 84 || callControlState == 91)
				{
					callControlState = newState;
					return true;
				}
				return false;
			case 89:
				// Only the last leg detaches the connection from its address and call. With more
				// legs, the leg is removed, the state stays as it was and false is returned. An
				// IDLE connection keeps IDLE even when detached.
				if (isLastCCNCall())
				{
					if (callControlState != 80)
					{
						callControlState = newState;
					}
					if (alertingCondition != null)
					{
						try
						{
							// Interrupting ends a pending accept() wait; a failure here is only
							// traced so the removal below still runs.
							alertingCondition.interrupt();
						}
						catch (System.Exception ex)
						{
							Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
							if (ex2 == null)
							{
								throw;
							}
							if (provider.jtapiDebugTraceEnabled())
							{
								provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("]Exception when interrupting connAlertingSemaphore in connection= ").append((object)ex2).toString());
							}
						}
					}
					removeCCNCall(iccnc);
					address.removeConnection(this);
					call.removeConnection((Connection)this);
					return true;
				}
				removeCCNCall(iccnc);
				return false;
			case 90:
				// A DISCONNECTED or FAILED connection can't fail again; otherwise the failure and
				// its cause are passed to the call.
				if (callControlState != 89 && callControlState != 90)
				{
					callControlState = newState;
					call.addFailedConnection((Connection)this, cause);
					return true;
				}
				return false;
			case 91:
				if (callControlState != 91)
				{
					callControlState = newState;
					return true;
				}
				return false;
			default:
				return false;
			}
		}

		internal void setInfo(string str)
		{
			info = str;
		}

		public Call getCall()
		{
			return call;
		}

		internal string getInfo()
		{
			return info;
		}

		// Returns null, not an empty array, when there are no terminal connections, so callers
		// must test for null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TerminalConnection[] getTerminalConnections()
		{
			TerminalConnection[] array = null;
			ArrayList vectorLight;
			Monitor.Enter((vectorLight = terminalConnections));
			try
			{
				if (!terminalConnections.isEmpty())
				{
					array = new TerminalConnection[terminalConnections.size()];
					terminalConnections.copyInto(array);
				}
			}
			finally
			{
				Monitor.Exit((object)vectorLight);
			}
			return array;
		}

		// Signals any waiting disconnect first, then removes the leg and its unique ID. If the
		// removed leg was activeCall, the first local leg takes its place, or else the first
		// remaining leg.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void removeCCNCall(ICCNCall iccnc)
		{
			if (disconnectCondition != null)
			{
				disconnectCondition.set();
			}
			ccnCalls.removeElement(iccnc);
			if (uniqueIDs.containsKey(iccnc))
			{
				uniqueIDs.remove(iccnc);
			}
			if (activeCall != null && activeCall.Equals(iccnc))
			{
				activeCall = null;
				Iterator iterator = ccnCalls.elements();
				while (iterator.hasMoreElements())
				{
					ICCNCall iCCNCall = (ICCNCall)iterator.nextElement();
					if (!iCCNCall.isRemoteInUse())
					{
						activeCall = iCCNCall;
						break;
					}
				}
				if (activeCall == null)
				{
					// firstElement is reached only when activeCall was the removed leg. The result
					// for a now-empty ccnCalls depends on ArrayList.
					activeCall = (ICCNCall)ccnCalls.firstElement();
				}
			}
		}

		// Counts legs that are not remote-in-use; unlike needsDisconnectCondition it takes no
		// lock.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int countActiveCCNCalls()
		{
			int num = 0;
			Iterator iterator = ccnCalls.elements();
			while (iterator.hasMoreElements())
			{
				ICCNCall iCCNCall = (ICCNCall)iterator.nextElement();
				if (!iCCNCall.isRemoteInUse())
				{
					num++;
				}
			}
			return num;
		}

		// Returns null when no controller is set; the controller is left in place.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ICCNCall getRequestControllerCall()
		{
			ICCNCall result = null;
			if (requestController != null)
			{
				result = ((TerminalConnectionImpl)requestController).getActiveCallLeg();
			}
			return result;
		}

		// Redirect is allowed in OFFERED, ALERTING or ESTABLISHED on an internal connection whose
		// leg exists, is local and has CTI call type bit 32 clear. Example: type 0x21 & 32 = 32,
		// so false; this is the same bit isChaperone tests.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool canRedirect(ICCNCall cc)
		{
			if (callControlState == 81 || callControlState == 83 || callControlState == 88)
			{
				if (cc == null || cc.isRemoteInUse() || isExternal() || (cc.getCtiCallType() & 32) == 32)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		// Extra-provider addresses are reported as privilege violations, intra-provider ones must
		// be in service, and any other address type passes.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.InvalidStateException" })]
		public void assertValidAddress()
		{
			if (address is ExtraProviderAddress)
			{
				provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(0, "Connection address is not in the Provider's domain."));
			}
			else if (address is IntraProviderAddress)
			{
				((IntraProviderAddress)address).assertInService();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isIdleOrDisconnected()
		{
			if (getCallControlState() == 80 || getCallControlState() == 89)
			{
				return true;
			}
			return false;
		}

		// Delegates clearing to the call manager; disconnect paths use it when there is nothing
		// left to drop or the platform rejected the handle.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void clearConnection()
		{
			call.m_callManager.extConversionToIntConversion(this);
		}

		// A leg qualifies when it exists, is local and its state is not 1; disconnect() skips the
		// others.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isDisconnectable(ICCNCall iccncall)
		{
			if (iccncall == null || iccncall.isRemoteInUse())
			{
				return false;
			}
			if (iccncall.getState() == 1)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::javax.telephony.capabilities.ConnectionCapabilities getCapabilities()
		{
			return new ConnectionCapabilitiesImpl(this);
		}

		// Only an internal connection in OFFERED qualifies; reject uses the same test.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool canAccept()
		{
			if (callControlState == 81 && !isExternal())
			{
				return true;
			}
			return false;
		}

		// Fills the remaining full-redirect arguments with null strings, option 1 and no byte
		// data.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public Connection redirect(string str1, bool b, int i1, int i2, int i3, string str2, string str3, int i4)
		{
			int condition = (b ? 1 : 0);
			return redirect(str1, condition != 0, i1, i2, i3, str2, str3, i4, (string)null, (string)null, 1, (byte[])null);
		}

		// Decides whether redirect should wait for a new connection. It takes the first connected
		// address that is not this one and not updatable, or the calling address if none is found
		// or the lookup throws. An updatable address gives true; otherwise true only if some
		// destination address is updatable. Example: the other party is not updatable and the
		// destination resolves to one updatable address, so true.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Final | Modifiers.Private)]
		private bool expectsRedirectConnection(string destination, int callingSearchSpace)
		{
			global::javax.telephony.Address[] array = null;
			AddressImpl addressImpl = null;
			try
			{
				array = provider.getAddresses(destination);
				AddressImpl[] array2 = call.getConnectedAddresses();
				if (array2 != null)
				{
					int num = array2.Length;
					for (int j = 0; j < num; j++)
					{
						if (array2[j] != null && !array2[j].Equals(address) && !array2[j].isPartyInfoUpdatable())
						{
							addressImpl = array2[j];
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				// A lookup failure is only logged; the method then decides with whatever addresses
				// were gathered, and a null destination array counts as no updatable destination.
				provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("] Exception e = ").append(provider.logApplicationException(ex2))
					.toString());
			}
			if (addressImpl == null)
			{
				addressImpl = (AddressImpl)call.getCallingAddress();
			}
			if (!addressImpl.isPartyInfoUpdatable())
			{
				int num = 0;
				if (array != null)
				{
					for (int k = 0; k < array.Length; k++)
					{
						if (((AddressImpl)array[k]).isPartyInfoUpdatable())
						{
							num = 1;
							break;
						}
					}
				}
				if (num == 0)
				{
					return false;
				}
			}
			return true;
		}

		// Digits can be added only in DIALING (85) or INITIATED (84).
		internal bool canAddToAddress()
		{
			if (callControlState == 85 || callControlState == 84)
			{
				return true;
			}
			return false;
		}

		// Park needs an internal connection in ESTABLISHED with core state 51, and the leg that
		// would be parked, either the controller's or activeCall, must not be remote-in-use. With
		// neither leg present, only the state test applies.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool canPark()
		{
			if (isExternal())
			{
				return false;
			}
			ICCNCall iCCNCall = getRequestControllerCall();
			if (iCCNCall != null)
			{
				if (iCCNCall.isRemoteInUse())
				{
					return false;
				}
			}
			else if (activeCall != null && activeCall.isRemoteInUse())
			{
				return false;
			}
			return (88 == callControlState && 51 == state) ? true : false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string getCallControlStateString()
		{
			return callControlStateToString(getCallControlState());
		}

		// Values outside the table give "Illegal:" plus the number, for example 92 gives
		// "Illegal:92".
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static string callControlStateToString(int i2)
		{
			switch (i2)
			{
			default:
				return new StringBuffer().append("Illegal:").append(i2).toString();
			case 80:
				return "IDLE";
			case 84:
				return "INITIATED";
			case 81:
				return "OFFERED";
			case 82:
				return "QUEUED";
			case 86:
				return "NETWORK_REACHED";
			case 85:
				return "DIALING";
			case 88:
				return "ESTABLISHED";
			case 83:
				return "ALERTING";
			case 87:
				return "NETWORK_ALERTING";
			case 90:
				return "FAILED";
			case 89:
				return "DISCONNECTED";
			case 91:
				return "UNKNOWN";
			}
		}

		// Appends under the list's own lock; duplicates are not checked.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void addTerminalConnection(TerminalConnection tc)
		{
			ArrayList vectorLight;
			Monitor.Enter((vectorLight = terminalConnections));
			try
			{
				terminalConnections.addElement(tc);
			}
			finally
			{
				Monitor.Exit((object)vectorLight);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void removeTerminalConnection(TerminalConnection tc)
		{
			ArrayList vectorLight;
			Monitor.Enter((vectorLight = terminalConnections));
			try
			{
				if (terminalConnections.contains(tc))
				{
					terminalConnections.removeElement(tc);
				}
			}
			finally
			{
				Monitor.Exit((object)vectorLight);
			}
		}

		public virtual TerminalConnection getRequestController()
		{
			return requestController;
		}

		// Tests the leg redirect would use: the controller's if set, otherwise activeCall.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool canRedirect()
		{
			ICCNCall cc = getRequestControllerCall();
			if (cc != null)
			{
				return canRedirect(cc);
			}
			return canRedirect(activeCall);
		}

		public bool getAddressPI()
		{
			return addressPI;
		}

		// Has two paths. An external party of a conference whose address type is not 6 is dropped
		// through DisconnectFromConference, if drop-any-party is enabled. Otherwise the
		// controller's leg, or every disconnectable leg, is dropped. Either path may then wait for
		// a leg removal. The early returns still pass through finally, which clears the condition.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException" })]
		public void disconnect()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: disconnect()").toString());
			}
			provider.assertValidState();
			if (!canDisconnect())
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, state, "Did not meet pre-conditions."));
				return;
			}
			try
			{
				if (needsDisconnectCondition())
				{
					disconnectCondition = new Condition();
				}
				if (isExternal() && call != null && call.isConference() && address.getType() != 6)
				{
					if (!provider.getJTAPIProperties().getDropAnyPartyEnabled())
					{
						provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(-1932787555, "Drop Any Party Disabled"));
					}
					// The conference-control leg is used unless it is missing or in leg state 1,
					// in which case activeCall is used.
					ICCNCall conferenceCall = (confCtlCCNCall == null || confCtlCCNCall.getState() == 1) ? activeCall : confCtlCCNCall;
					try
					{
						conferenceCall.DisconnectFromConference(conferenceCI);
					}
					catch (System.Exception ex)
					{
						Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
						if (ex2 == null)
						{
							throw;
						}
						if (ex2 is CCNException)
						{
							int hResult = ((CCNException)ex2).getHResult();
							switch (hResult)
							{
							case -1932787708:
							case -1932787703:
							case -1932787589:
							case -1932787555:
							case -1932787464:
							case -1932787453:
							case -1932787450:
								provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
								break;
							}
							provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
						}
						else
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)ex2).toString()));
						}
					}
				}
				else
				{
					assertValidAddress();
					if (isIdleOrDisconnected())
					{
						clearConnection();
						return;
					}
					ICCNCall[] array = new ICCNCall[ccnCalls.size()];
					ccnCalls.copyInto(array);
					int num = 0;
					for (int i = 0; i < array.Length; i++)
					{
						provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("] ICCNCall = ").append((object)array[i])
							.toString());
						// Any leg present with a state other than 1 means there is something to
						// drop; if there is none, the connection is only cleared.
						if (array[i] != null && array[i].getState() != 1)
						{
							num = 1;
						}
					}
					if (num == 0)
					{
						clearConnection();
						return;
					}
					// Set once any leg was dropped; a failure on a later leg is then not reported,
					// because part of the disconnect already went through.
					int num2 = 0;
					try
					{
						ICCNCall iCCNCall = getRequestControllerCall();
						if (iCCNCall != null)
						{
							iCCNCall.Disconnect();
							requestController = null;
						}
						else
						{
							for (int i = 0; i < array.Length; i++)
							{
								if (isDisconnectable(array[i]))
								{
									array[i].Disconnect();
									num2 = 1;
								}
							}
						}
					}
					catch (System.Exception ex)
					{
						Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
						if (ex2 == null)
						{
							throw;
						}
						if (num2 == 0)
						{
							if (ex2 is CCNException)
							{
								int hResult = ((CCNException)ex2).getHResult();
								switch (hResult)
								{
								case -1932787708:
								case -1932787703:
								case -1932787589:
									clearConnection();
									provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
									break;
								case -1932787555:
								case -1932787464:
								case -1932787453:
								case -1932787450:
									provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
									break;
								}
								provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
							}
							else
							{
								provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)ex2).toString()));
							}
						}
					}
				}
				// Waits for removeCCNCall to fire; the condition exists only when
				// needsDisconnectCondition asked for it.
				if (disconnectCondition != null)
				{
					disconnectCondition.waitTrue(postConditionTimeout);
					if (!disconnectCondition.test())
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of disconnect()"));
					}
				}
			}
			finally
			{
				disconnectCondition = null;
			}
		}

		// Drops one party by its party-info entry. If a local leg carries that call ID, it is
		// disconnected directly; otherwise the conference-control leg removes the party, which
		// needs drop-any-party enabled. Type-6 addresses and unknown parties are reported first.
		// No post-condition is awaited.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException", "javax.telephony.MethodNotSupportedException", "javax.telephony.InvalidStateException" })]
		public virtual void disconnect(CalranexPartyInfo cpi)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: disconnect(CalranexPartyInfo)").toString());
			}
			if (address.getType() == 6)
			{
				provider.getExHandler().handle(this, new PlatformExceptionImpl("Disconnect not supported on CalranexHuntConnection"));
			}
			CCNCallID cCNCallID = (CCNCallID)partyInfoTable.get(cpi);
			if (cCNCallID == null)
			{
				provider.getExHandler().handle(this, new PlatformExceptionImpl("disconnect called with partyInfo not found in the HashMap"));
			}
			if (canDisconnect())
			{
				ICCNCall[] array = new ICCNCall[ccnCalls.size()];
				ccnCalls.copyInto(array);
				int num = 0;
				int i;
				// After the loop, i indexes the matching leg when num is 1.
				for (i = 0; array != null && i < array.Length; i++)
				{
					if (array[i] != null && array[i].getCallID().equals(cCNCallID) && !array[i].isRemoteInUse())
					{
						num = 1;
						break;
					}
				}
				try
				{
					if (num != 0)
					{
						array[i].Disconnect();
					}
					else
					{
						if (!provider.getJTAPIProperties().getDropAnyPartyEnabled())
						{
							provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(-1932787555, "Drop Any Party Disabled"));
						}
						if (confCtlCCNCall != null)
						{
							confCtlCCNCall.DisconnectFromConference(cCNCallID);
						}
						else
						{
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, state, "Attempted disconnect on unobserved party with an unobserved controller."));
						}
					}
				}
				catch (System.Exception ex)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					if (ex2 is CCNException)
					{
						int hResult = ((CCNException)ex2).getHResult();
						switch (hResult)
						{
						// These codes clear the connection before the InvalidState report; the
						// last two are only reported.
						case -1932787708:
						case -1932787703:
						case -1932787589:
						case -1932787555:
						case -1932787464:
							clearConnection();
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						case -1932787453:
						case -1932787450:
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						}
						provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)ex2).toString()));
					}
				}
			}
			else
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, state, "Did not meet pre-conditions for disconnect."));
			}
		}

		// Terminal and address are ignored; the capabilities are the same as getCapabilities.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::javax.telephony.capabilities.ConnectionCapabilities getConnectionCapabilities(Terminal t, Address a)
		{
			return getCapabilities();
		}

		// Accepts an offered call and waits for ALERTING. The condition is created before Accept,
		// so an ALERTING event that arrives during the call still signals it. With no activeCall,
		// nothing is sent and no error is raised.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public void accept()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: accept()").toString());
			}
			provider.assertValidState();
			assertValidAddress();
			if (!canAccept())
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, callControlState, "Did not meet pre-conditions."));
				return;
			}
			try
			{
				alertingCondition = new Condition();
				if (activeCall != null)
				{
					try
					{
						activeCall.Accept("", 0);
					}
					catch (System.Exception ex)
					{
						Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
						if (ex2 == null)
						{
							throw;
						}
						if (ex2 is CCNException)
						{
							int hResult = ((CCNException)ex2).getHResult();
							switch (hResult)
							{
							case -1932787703:
							case -1932787702:
								provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getCallControlState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
								provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
								break;
							case -1932787708:
							case -1932787450:
								provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
								break;
							}
							provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
						}
						else
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)ex2).toString()));
						}
					}
					alertingCondition.waitTrue(postConditionTimeout);
					// Interruption comes from the DISCONNECTED transition. Only a cause other than
					// the initial one is an error; a plain timeout without interruption passes
					// silently.
					if (!alertingCondition.test() && alertingCondition.interrupted())
					{
						if (provider.jtapiDebugTraceEnabled())
						{
							provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("] connAlertingSemaphore is interrupted in accept() ").toString());
						}
						if (alertingCondition.getCause() != CountedCondition.INITIAL_CAUSE)
						{
							provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of accept()"));
						}
					}
				}
			}
			finally
			{
				alertingCondition = null;
			}
		}

		// Rejects an offered call by disconnecting activeCall. It uses the same precondition as
		// accept but reports the core state, and it waits for removeCCNCall to signal the leg's
		// removal.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public void reject()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: reject()").toString());
			}
			provider.assertValidState();
			assertValidAddress();
			if (!canAccept())
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, state, "Did not meet pre-conditions."));
				return;
			}
			try
			{
				disconnectCondition = new Condition();
				try
				{
					activeCall.Disconnect();
				}
				catch (System.Exception ex)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					if (ex2 is CCNException)
					{
						int hResult = ((CCNException)ex2).getHResult();
						switch (hResult)
						{
						case -1932787708:
							clearConnection();
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						case -1932787703:
						case -1932787453:
						case -1932787450:
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						}
						provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)ex2).toString()));
					}
				}
				disconnectCondition.waitTrue(postConditionTimeout);
				if (!disconnectCondition.test() && disconnectCondition.interrupted())
				{
					if (provider.jtapiDebugTraceEnabled())
					{
						provider.jtapiDebugTrace(new StringBuffer().append("[").append((object)this).append("] connAlertingSemaphore is interrupted in accept() ").toString());
					}
					if (disconnectCondition.getCause() != CountedCondition.INITIAL_CAUSE)
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of accept()"));
					}
				}
			}
			finally
			{
				disconnectCondition = null;
			}
		}

		// Redirects without the redirect condition, with all options 0, passing the destination as
		// str2 as well.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public Connection redirect(string str)
		{
			return redirect(str, false, 0, 0, 0, str);
		}

		// Only i == 1 turns on the redirect condition.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public virtual Connection redirect(string str, int i)
		{
			if (i == 1)
			{
				return redirect(str, true, 0, 0, 0, str);
			}
			return redirect(str, false, 0, 0, 0, str);
		}

		// i2 outside 0–2 becomes 0 and is passed as the calling-search-space argument, not the
		// called-address option. Example: i2 = 7 is sent as 0.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public virtual Connection redirect(string str, int i1, int i2)
		{
			if (i2 < 0 || i2 > 2)
			{
				i2 = 0;
			}
			if (i1 == 1)
			{
				return redirect(str, true, i2, 0, 0, str);
			}
			return redirect(str, false, i2, 0, 0, str);
		}

		// Here i3 goes through unchecked as the called-address option; the full redirect later
		// maps values outside 0–2 to 0.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public virtual Connection redirect(string str, int i1, int i2, int i3)
		{
			if (i2 < 0 || i2 > 2)
			{
				i2 = 0;
			}
			if (i1 == 1)
			{
				return redirect(str, true, i2, i3, 0, str);
			}
			return redirect(str, false, i2, i3, 0, str);
		}

		// The called-address option is fixed at 2, and str2 is passed separately from the
		// destination.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public virtual Connection redirect(string str1, int i1, int i2, string str2)
		{
			if (i2 < 0 || i2 > 2)
			{
				i2 = 0;
			}
			if (i1 == 1)
			{
				return redirect(str1, true, i2, 2, 0, str2);
			}
			return redirect(str1, false, i2, 2, 0, str2);
		}

		// The boolean is the redirect condition; i is clamped to 0–2 and passed as the
		// calling-search-space argument.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public Connection redirect(string str, bool b, int i)
		{
			int condition = (b ? 1 : 0);
			if (i < 0 || i > 2)
			{
				i = 0;
			}
			return redirect(str, condition != 0, i, 0, 0, str);
		}

		// str3 and str4 fill the two extra string arguments of the full redirect, with option 1
		// and no byte data.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public virtual Connection redirect(string str1, int i1, int i2, int i3, string str2, string str3, string str4)
		{
			if (i2 < 0 || i2 > 2)
			{
				i2 = 0;
			}
			int condition;
			if (i1 == 1)
			{
				condition = 1;
			}
			else
			{
				condition = 0;
			}
			return redirect(str1, condition != 0, i2, i3, 0, str2, (string)null, 0, str3, str4, 1, (byte[])null);
		}

		// Same as the previous overload, but i4 is passed through instead of 1.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public virtual Connection redirect(string str1, int i1, int i2, int i3, string str2, string str3, string str4, int i4)
		{
			if (i2 < 0 || i2 > 2)
			{
				i2 = 0;
			}
			int condition;
			if (i1 == 1)
			{
				condition = 1;
			}
			else
			{
				condition = 0;
			}
			return redirect(str1, condition != 0, i2, i3, 0, str2, (string)null, 0, str3, str4, i4, (byte[])null);
		}

		// Same as the previous overload, but barr is also passed through.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.InvalidPartyException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public virtual Connection redirect(string str1, int i1, int i2, int i3, string str2, string str3, string str4, int i4, byte[] barr)
		{
			if (i2 < 0 || i2 > 2)
			{
				i2 = 0;
			}
			int condition;
			if (i1 == 1)
			{
				condition = 1;
			}
			else
			{
				condition = 0;
			}
			return redirect(str1, condition != 0, i2, i3, 0, str2, (string)null, 0, str3, str4, i4, barr);
		}

		// Dials more digits on activeCall, which is allowed in DIALING or INITIATED. The call's
		// connection-created condition, when present, has its timer restarted before Dial, so its
		// wait is counted from this dial.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.ResourceUnavailableException" })]
		public void addToAddress(string str)
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: addToAddress (")
					.append(str)
					.append(")")
					.toString());
			}
			provider.assertValidState();
			assertValidAddress();
			if (str == null || str.Length == 0)
			{
				provider.jtapiDebugTrace("CallImpl.addToAddress() caught PlatformExceptionImpl: At least one digit must be specified.");
				provider.getExHandler().handle(this, new PlatformExceptionImpl("At least one digit must be specified."));
			}
			if (canAddToAddress())
			{
				try
				{
					if (call.m_conditionConnCreated != null)
					{
						call.m_conditionConnCreated.resetTimer();
					}
					activeCall.Dial(str);
				}
				catch (System.Exception ex)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					if (ex2 is CCNException)
					{
						int hResult = ((CCNException)ex2).getHResult();
						switch (hResult)
						{
						case -1932787705:
							provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(1, JTAPIDecoder.getErrorDescription(hResult), hResult));
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						case -1932787703:
						case -1932787450:
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						}
						provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException: ").append((object)ex2).toString()));
					}
				}
			}
			else
			{
				// The exception carries the core state, and the message carries the call-control
				// state.
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 1, state, new StringBuffer().append("Did not meet pre-conditions (state=").append(callControlState).append(").")
					.toString()));
			}
		}

		// Parks the call and returns the text Park reports. The address must have updatable party
		// info, and canPark must pass; the controller's leg is used and cleared if set. A null
		// result is reported as a post-condition failure, and null is returned whenever the
		// handler returns.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.ResourceUnavailableException", "javax.telephony.PrivilegeViolationException" })]
		public virtual string park()
		{
			if (provider.jtapiDebugTraceEnabled())
			{
				provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: park").toString());
			}
			provider.assertValidState();
			if (!address.isPartyInfoUpdatable())
			{
				provider.getExHandler().handle(this, new PrivilegeViolationExceptionImpl(-1932787707));
			}
			assertValidAddress();
			string text = null;
			if (canPark())
			{
				try
				{
					ICCNCall iCCNCall = getRequestControllerCall();
					if (iCCNCall != null)
					{
						text = iCCNCall.Park();
						requestController = null;
					}
					else
					{
						text = activeCall.Park();
					}
				}
				catch (System.Exception ex)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (ex2 == null)
					{
						throw;
					}
					if (ex2 is CCNException)
					{
						int hResult = ((CCNException)ex2).getHResult();
						switch (hResult)
						{
						case -1932787708:
						case -1932787707:
						case -1932787703:
						case -1932787453:
						case -1932787450:
							provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hResult), hResult));
							break;
						}
						provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
					}
					else
					{
						provider.getExHandler().handle(this, new PlatformExceptionImpl(new StringBuffer().append("Exception other than CCNException:").append((object)ex2).toString()));
					}
				}
				if (text != null)
				{
					return text;
				}
				provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of park()"));
			}
			else
			{
				provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, state, "Did not meet pre-conditions."));
			}
			return null;
		}

		// Always throws MethodNotSupportedExceptionImpl.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.InvalidStateException", "javax.telephony.MethodNotSupportedException", "javax.telephony.PrivilegeViolationException", "javax.telephony.InvalidPartyException", "javax.telephony.ResourceUnavailableException" })]
		public Connection park(string str)
		{
			string message = "Unimplemented";
			throw new MethodNotSupportedExceptionImpl(message);
		}

		// Produces "[address/call]->STATE", for example "[addr/call]->ESTABLISHED"; the initial
		// capacity of 36 grows as needed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			StringBuffer stringBuffer = new StringBuffer(36);
			stringBuffer.append('[');
			stringBuffer.append(address.toPrintString());
			stringBuffer.append('/');
			stringBuffer.append((object)call);
			stringBuffer.append("]->");
			stringBuffer.append(getCallControlStateString());
			return stringBuffer.toString();
		}

		// Returns what setPrefixCode stored, or null.
		public virtual string getDParkPrefixCode()
		{
			return prefixCode;
		}

		public ICCNCall getConfCtlCCNCall()
		{
			return confCtlCCNCall;
		}

		public CCNCallID getConferenceCI()
		{
			return conferenceCI;
		}

		// Returns null both for an unknown party and for a party stored with a null call ID.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNCallID getCallIDFromPartyInfoTable(CalranexPartyInfo cpi)
		{
			return (CCNCallID)partyInfoTable.get(cpi);
		}

		// A null terminal gives the active leg's unique ID. Otherwise legs whose line device name
		// equals the terminal's name are checked: the first local match returns at once, and if
		// all matches are remote the last one is returned. Example: legs [remote on T, local on T]
		// give the second leg's ID.
		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.telephony.PrivilegeViolationException", "javax.telephony.InvalidStateException" })]
		public virtual string getUniqueID(global::javax.telephony.Terminal t)
		{
			assertValidAddress();
			string text = null;
			if (t == null)
			{
				return (string)uniqueIDs.get(getActiveCall());
			}
			ICCNCall[] array = new ICCNCall[ccnCalls.size()];
			ccnCalls.copyInto(array);
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].getLine().getDevice().getName().Equals(t.getName()))
				{
					if (!array[i].isRemoteInUse())
					{
						return (string)uniqueIDs.get(array[i]);
					}
					text = (string)uniqueIDs.get(array[i]);
				}
			}
			return text;
		}

		// Tests the same CTI call type bit 32 that makes canRedirect refuse; a null activeCall
		// gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isChaperone()
		{
			if (activeCall != null && (activeCall.getCtiCallType() & 32) == 32)
			{
				return true;
			}
			return false;
		}
	}
}
