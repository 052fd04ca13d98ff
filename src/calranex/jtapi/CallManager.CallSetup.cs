using System;
using System.Runtime.CompilerServices;

using com.calranex.cti.client;
using com.calranex.cti.util;
using com.calranex.jtapi.extensions;
using javax.telephony;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	public sealed partial class CallManager : java.lang.Object
	{
		/// <summary>
		/// Sets the call up for address from a NewCall (isRestore false) or an ExistingCall
		/// snapshot (isRestore true). The parties in callInfo are recorded on the call, the
		/// address's own connection is made or reused, and so is the connection of every external
		/// party: each participant when there are any, else the far end named in callInfo. The
		/// participants' addresses and states stay in cnr and cns for CTQF. No state is applied
		/// here; the caller's CTQF or the next CallStateChanged does that.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void append(ICCNCall call, AddressImpl address, JTAPICallInfo callInfo, int callState, byte[] data, int mode, int origin, JTAPICCNParticipantInfo[] participants, bool isRestore, int reason, string bridgeId, string bridgeName, string bridgePartition)
		{
			// Restored connections are reported with cause 110, new ones with 100, as the MAKEUP
			// handler does for the restored state. The mapped origin is the events' calranex cause.
			int cause = isRestore ? 110 : 100;
			if (isRestore)
			{
				this.cnc.setLocalConferenceBridgeId(bridgeId, bridgeName, bridgePartition);
			}
			// The calling, called, current, modified and last redirected parties are stored
			// first: CTQF reads them, and the party info of the connections below is taken from
			// the current calling or called party info stored here.
			this.endpointType(call, callInfo, address);
			bool callingSide = this.I(address, call, callInfo);
			if (this.cnb.jtapiImplDebugTraceEnabled())
			{
				this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} CallManager.newCall: ").append(isRestore ? "restoring" : "setting up").append(" the call for ").append(address.toPrintString()).append(" participants=").append(participants == null ? 0 : participants.Length).toString());
			}
			this.I(call, address, callingSide ? callInfo.getCallingPartyName() : callInfo.getCalledPartyName(), cause, origin, 0, reason, true, callingSide ? callInfo.getCallingPartyPi() : callInfo.getCalledPartyPi(), callingSide ? callInfo.getCallingPartyNamePi() : callInfo.getCalledPartyNamePi(), new CalranexPartyInfoImpl(callingSide ? this.cnc.getCurrentCallingPartyInfo() : this.cnc.getCurrentCalledPartyInfo()), null);
			if (participants != null && participants.Length > 0)
			{
				this.cnr = new AddressImpl[participants.Length];
				this.cns = new int[participants.Length];
				for (int i = 0; i < participants.Length; i++)
				{
					// A null participant leaves its cnr slot null, which getCalledPartyName skips.
					JTAPICCNParticipantInfo party = participants[i];
					if (party == null)
					{
						continue;
					}
					// Resolved as the conference handlers do: no number gives the placeholder with
					// a blank, restricted identity, a hunt member makes it the hunt pilot.
					bool hidden = party.number == null || party.number.Length == 0;
					if (hidden)
					{
						this.cnr[i] = this.Z(party.endpointType);
					}
					else if (party.huntMemberDn == null || party.huntMemberDn.Length == 0)
					{
						this.cnr[i] = this.I(party.number, party.partition, party.endpointType, party.name);
					}
					else
					{
						this.cnr[i] = this.I(party.number, party.partition);
					}
					this.cns[i] = party.state;
					// Internal participants make their own connections from their own events.
					if (this.cnr[i] != null && !this.cnr[i].isPartyInfoUpdatable() && this.addElement(this.cnr[i]) == null)
					{
						CalranexUrlInfoImpl urlInfo = null;
						if (party.partyDnInfo != null && party.partyDnInfo.unModifiedsipUrl != null)
						{
							urlInfo = new CalranexUrlInfoImpl(party.partyDnInfo.unModifiedsipUrl.host, party.partyDnInfo.unModifiedsipUrl.user, party.partyDnInfo.unModifiedsipUrl.port, party.partyDnInfo.unModifiedsipUrl.transPortType, party.partyDnInfo.unModifiedsipUrl.urlType);
						}
						string name = hidden ? "" : party.name;
						this.I(call, this.cnr[i], name, cause, origin, 0, reason, false, hidden || party.numberPI, hidden || party.namePI, new CalranexPartyInfoImpl(urlInfo, this.cnr[i], name, party.I, party.Z, hidden || party.numberPI, hidden || party.namePI, party.partyDnInfo != null ? party.partyDnInfo.getVoiceMailBox() : null, party.partyDnInfo != null ? party.partyDnInfo.getNumberType() : 0, party.bridgeParticipantID), party.callId);
					}
				}
			}
			else
			{
				// The far end is the other side of callInfo. It gets a connection only when it has
				// a number and is outside the provider: a DVO call's blank calling party gets none,
				// and the NewCall handler then signals the connection condition itself.
				string farParty = callingSide ? callInfo.getCalledParty() : callInfo.getCallingParty();
				AddressImpl farAddress = (AddressImpl)(callingSide ? this.cnc.getCurrentCalledAddress() : this.cnc.getCurrentCallingAddress());
				if (farParty != null && farParty.Length > 0 && farAddress != null && !farAddress.isPartyInfoUpdatable() && this.addElement(farAddress) == null)
				{
					this.I(call, farAddress, callingSide ? callInfo.getCalledPartyName() : callInfo.getCallingPartyName(), cause, origin, 0, reason, false, callingSide ? callInfo.getCalledPartyPi() : callInfo.getCallingPartyPi(), callingSide ? callInfo.getCalledPartyNamePi() : callInfo.getCallingPartyNamePi(), new CalranexPartyInfoImpl(callingSide ? this.cnc.getCurrentCalledPartyInfo() : this.cnc.getCurrentCallingPartyInfo()), null);
				}
			}
		}

		/// <summary>
		/// Party-info change for park (10), park reminder (15) and unpark (16): the far end is now
		/// the party callInfo names. Every other external party leaves the call, and the new far
		/// end joins it when it is outside the provider: queued with its prefix code when its name
		/// carries a park number, else connected, as the conference handler does for these reasons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void callCleared(ICCNCall call, string callingParty, string callingPartyName, string calledParty, string calledPartyName, int reason, JTAPICallInfo callInfo, bool flag, int addressType)
		{
			// flag marks this address as the calling side, so the far end is the called party.
			int cause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
			string farParty = flag ? calledParty : callingParty;
			string farName = flag ? calledPartyName : callingPartyName;
			AddressImpl farAddress = flag ? this.I(calledParty, callInfo.getCalledPartyPartition(), addressType, calledPartyName) : this.I(callingParty, callInfo.getCallingPartyPartition(), addressType, callingPartyName);
			if (this.cnb.jtapiImplDebugTraceEnabled())
			{
				this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} CallManager.callPartyInfoChanged: reason=").append(reason).append(" far end is now ").append(farAddress.toPrintString()).toString());
			}
			// cnf.keys() is a snapshot, so the drops below may remove entries while it is read.
			java.util.Enumeration externals = this.cnf.keys();
			while (externals.hasMoreElements())
			{
				AddressImpl external = (AddressImpl)((ConnectionImpl)externals.nextElement()).getAddress();
				if (!java.lang.Object.instancehelper_equals(external, farAddress))
				{
					this.addConnection(external, 1, call, 1, 100, 31, cause, reason);
				}
			}
			if (farParty != null && farParty.Length > 0 && !farAddress.isPartyInfoUpdatable() && this.addElement(farAddress) == null)
			{
				ConnectionImpl joined = this.I(call, farAddress, farName, 100, 31, 0, reason, false, flag ? callInfo.getCalledPartyPi() : callInfo.getCallingPartyPi(), flag ? callInfo.getCalledPartyNamePi() : callInfo.getCallingPartyNamePi(), new CalranexPartyInfoImpl(flag ? this.cnc.getCurrentCalledPartyInfo() : this.cnc.getCurrentCallingPartyInfo()), null);
				string prefixCode = this.getCalledAddress(farName);
				if (prefixCode != null && joined != null)
				{
					joined.setPrefixCode(prefixCode);
					this.addConnection(farAddress, 1, call, 20, 100, 31, cause, reason);
				}
				else
				{
					this.addConnection(farAddress, 1, call, 8, 100, 31, cause, reason);
				}
			}
		}

		/// <summary>
		/// Disconnects the external parties a party-info change left over: the hunt pilot first,
		/// then the other address, each only when one was found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void getCalledPartyPi(AddressImpl remainingHuntAddress, AddressImpl remainingAddress, ICCNCall call, int reason, int cause)
		{
			if (remainingHuntAddress != null)
			{
				this.addConnection(remainingHuntAddress, 1, call, 1, 100, 31, cause, reason);
			}
			if (remainingAddress != null)
			{
				this.addConnection(remainingAddress, 1, call, 1, 100, 31, cause, reason);
			}
		}

		/// <summary>
		/// Gives the new other party of a party-info change its connection when it is outside the
		/// provider and has none, in the state that matches this call's (as the transfer path
		/// does). For a directed park (reasons 28 and 29, or 27, 2 and 24 with a park number shown)
		/// callAttributeType sets the states instead: the other party is its source, the leftover
		/// address its destination.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void bridgeParticipantID(AddressImpl address, ICCNCall call, JTAPICallInfo callInfo, int addressType, string callingParty, string callingPartyName, string calledParty, string calledPartyName, int reason, int cause, AddressImpl callingAddress, AddressImpl calledAddress, AddressImpl otherParty, string otherPartyName, bool otherPartyPi, bool otherPartyNamePi, AddressImpl remainingAddress)
		{
			bool parkNumberShown = java.lang.String.instancehelper_startsWith(callingPartyName, "Park Number:(") || java.lang.String.instancehelper_startsWith(calledPartyName, "Park Number:(");
			bool directedPark = reason == 28 || reason == 29 || (parkNumberShown && (reason == 27 || reason == 2 || reason == 24));
			ConnectionImpl connection = (ConnectionImpl)this.cnc.getConnection(otherParty);
			if (connection == null && !otherParty.isPartyInfoUpdatable())
			{
				if (this.cnb.jtapiImplDebugTraceEnabled())
				{
					this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} CallManager.callPartyInfoChanged: creating connection for ").append(otherParty.toPrintString()).append(" reason=").append(reason).toString());
				}
				// The party info is the calling side's when the other party is the calling address,
				// else the called side's.
				connection = this.I(call, otherParty, otherPartyName, 100, 31, 0, reason, false, otherPartyPi, otherPartyNamePi, new CalranexPartyInfoImpl(java.lang.Object.instancehelper_equals(otherParty, callingAddress) ? this.cnc.getCurrentCallingPartyInfo() : this.cnc.getCurrentCalledPartyInfo()), null);
				if (!directedPark)
				{
					this.addConnection(otherParty, 1, call, JTAPIMapper.mapCallControlCause(call.getState()), 100, 31, cause, reason);
				}
			}
			if (directedPark)
			{
				this.callAttributeType(call, callingParty, callingPartyName, calledParty, calledPartyName, reason, callInfo, remainingAddress, otherParty, connection);
			}
		}

		/// <summary>
		/// Traces that a CCN call joins this call for the address. It runs just before the
		/// connection maker creates the address's connection or adds the CCN call to the existing
		/// one; value is the maker's extra code (0, or 9 from the hunt relation), which no state
		/// of this class holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void getCallPtyInfoChg(ICCNCall call, AddressImpl address, int value)
		{
			if (this.cnb.jtapiImplDebugTraceEnabled())
			{
				this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} CallManager.getConnection: ").append(call).append(" joins for ").append(address.toPrintString()).append(" value=").append(value).toString());
			}
		}

		/// <summary>
		/// Clears the whole call, as when a temporary feature call gets no GlobalCallIDChanged or
		/// a call's parties have moved to another call: every connection and terminal connection
		/// is dropped with the STATE_IDLE steps, the call goes INVALID and the events are sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I(int reason)
		{
			int callCtlCause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
			if (callCtlCause == -1)
			{
				callCtlCause = 100;
			}
			if (this.cnb.jtapiImplDebugTraceEnabled())
			{
				this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} CallManager.clearCall: clearing the call, reason=").append(reason).toString());
			}
			javax.telephony.Connection[] connections = this.cnc.getConnections();
			for (int i = 0; connections != null && i < connections.Length; i++)
			{
				ConnectionImpl connection = (ConnectionImpl)connections[i];
				AddressImpl address = (AddressImpl)connection.getAddress();
				ICCNCall[] legs = connection.getCCNCalls();
				// Each leg is dropped in turn. An external connection goes with its first leg and an
				// internal one with its last, so the loop stops once the connection is disconnected.
				for (int j = 0; j < legs.Length && connection.getState() != 52; j++)
				{
					TerminalConnectionImpl terminalConnection = (TerminalConnectionImpl)this.cng.get(new java.lang.StringBuffer().append(legs[j].getDeviceName()).append(address.getName()).toString());
					if (terminalConnection != null)
					{
						this.clearWaitingSemaphores(address, legs[j], 68, 100, 16, connection, terminalConnection, reason);
						this.contains(address, legs[j], 102, 100, 16, callCtlCause, connection, terminalConnection, reason);
					}
					this.charAt(legs[j], address, 1, 52, 100, 16, connection, reason);
					this.clearPartyInfoWithNullCi(legs[j], address, 89, 100, 16, callCtlCause, connection, reason);
				}
			}
			this.getCallID();
			this.callStateChanged(this.cnc, 34, 100, 16, reason);
			this.getCCNCallInfo();
		}
	}
}
