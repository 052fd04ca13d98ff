/*
 * Maps CTI transfer and conference events onto the JTAPI connections this CallManager holds.
 * newConnection and conferenceConnection each reuse or build one connection for a party and choose
 * its display name, party info and connection ID. They then either notify the address's call
 * observer, for addresses whose party info is updatable, or post a state through addConnection.
 * callID and callId turn a participant list plus an initiator into addresses. They create
 * connections for external parties that lack one, refresh party info on the connections that
 * exist, and post state 1 for external connections that are no longer listed. callAttributeType
 * posts fixed state sequences for an attribute code, and it, callID and callId each end with
 * TYPE().
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
	public sealed partial class CallManager : java.lang.Object
	{
		/// <summary>
		/// Gets the JTAPI <code> Connection</code> equivalent for
		/// the given <code> CCNCall</code>
		/// </summary>
		/// <param name="ccnCall">The incoming <code> CCNCall</code>.</param>
		/// <param name="address">The <code> Address</code> on which the 
		/// call exists.</param>
		/// <param name="calranexCID">The Calranex call id.</param>
		/// <param name="newCallInfo">The ccn call info.</param>
		/// <param name="state">The call state.</param>
		/// <param name="oldCall">The old <code> Call</code>.</param>
		/// <param name="leftPartyInfo">The party info to use, if any.</param>
		/// <param name="transferringConnectionID">
		/// The transferring connection ID.
		/// </param>
		/// 
		/// <returns>A <code> ConnectionImpl</code> object corresponding to
		/// the given <code> CCNCall</code>.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConnectionImpl newConnection(com.calranex.cti.client.ICCNCall ccnCall, AddressImpl address, int calranexCID, JTAPICallInfo newCallInfo, int state, CallImpl oldCall, com.calranex.jtapi.extensions.CalranexPartyInfo leftPartyInfo, com.calranex.cti.client.CCNCallID transferringConnectionID)
		{
			int sig_state = 100;
			int jtapi_state = 212;
			int conn_cause = 31;
			// This is separate from the transferringConnectionID parameter, a CCNCallID that is
			// passed to I. This local holds the ConnectionIDImpl that may replace the new
			// connection's ID further down.
			ConnectionIDImpl transferingConnectionID = null;
			// thisDN stays empty and aii and aibn stay 1 when the address matches neither the
			// called party nor the calling party.
			string thisDN = "";
			int aii = 1;
			int aibn = 1;
			com.calranex.cti.client.ICCNCallInfo ccnInfo = newCallInfo.getCCNCallInfo();
			// A party matches only when both the DN string and the getCallSelectStatus partition
			// check agree. The called party is tested first, so an address equal to both parties
			// takes the called side. For example, address "2001" with calledParty "2001" and a
			// passing partition check goes to the else branch.
			if (!java.lang.String.instancehelper_equals(address.getName(), ccnInfo.getCalledParty()) || !getCallSelectStatus(address.getPartition(), ccnInfo.getCalledPartyDnInfo().getPartition()))
			{
				if (java.lang.String.instancehelper_equals(address.getName(), ccnInfo.getCallingParty()) && getCallSelectStatus(address.getPartition(), ccnInfo.getCallingPartyDnInfo().getPartition()))
				{
					thisDN = ccnInfo.getCallingPartyName();
					// Presentation flags are stored as 0 or 1 and turned back into bools with != 0
					// at the call to I.
					aii = (ccnInfo.getCallingPartyPi()?1:0);
					aibn = (ccnInfo.getCallingPartyNamePi()?1:0);
				}
			}
			else
			{
				thisDN = ccnInfo.getCalledPartyName();
				aii = (ccnInfo.getCalledPartyPi()?1:0);
				aibn = (ccnInfo.getCalledPartyPi()?1:0);
			}
			cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(((object)cnc)).append("} CallManager.transferCall: Creating new connection for transferred party").toString());
			CalranexUrlInfoImpl urlInfo = null;
			// The calling-party test below repeats the earlier one. Party info comes from the
			// calling side only when the address is the calling party; otherwise it comes from the
			// called side, even if the address matched neither party.
			string callingParty = ccnInfo.getCallingParty();
			CalranexPartyInfoImpl transferPartyInfo = null;
			if (java.lang.String.instancehelper_equals(address.getName(), callingParty) && getCallSelectStatus(address.getPartition(), ccnInfo.getCallingPartyDnInfo().getPartition()))
			{
				// The SIP URL is optional. When the DN info or its unmodified URL is absent,
				// urlInfo stays null and the party info is built with a null URL.
				if (ccnInfo != null && ccnInfo.getCallingPartyDnInfo() != null && ccnInfo.getCallingPartyDnInfo().unModifiedsipUrl != null)
				{
					urlInfo = new CalranexUrlInfoImpl(ccnInfo.getCallingPartyDnInfo().unModifiedsipUrl.host, ccnInfo.getCallingPartyDnInfo().unModifiedsipUrl.user, ccnInfo.getCallingPartyDnInfo().unModifiedsipUrl.port, ccnInfo.getCallingPartyDnInfo().unModifiedsipUrl.transPortType, ccnInfo.getCallingPartyDnInfo().unModifiedsipUrl.urlType);
				}
				// The address, display names and presentation values come from the current calling
				// state in cnc, while the voice mailbox and number type come from the CCN calling
				// DN info.
				transferPartyInfo = new CalranexPartyInfoImpl(((com.calranex.jtapi.extensions.CalranexUrlInfo)urlInfo), cnc.getCurrentCallingAddress(), cnc.getCurrentCallingPartyDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayName(), cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), cnc.getCurrentCallingAddressPI(), cnc.getCurrentCallingDisplayNamePI(), ccnInfo.getCallingPartyDnInfo().getVoiceMailBox(), ccnInfo.getCallingPartyDnInfo().getNumberType());
			}
			else
			{
				if (ccnInfo != null && ccnInfo.getCalledPartyDnInfo() != null && ccnInfo.getCalledPartyDnInfo().unModifiedsipUrl != null)
				{
					urlInfo = new CalranexUrlInfoImpl(ccnInfo.getCalledPartyDnInfo().unModifiedsipUrl.host, ccnInfo.getCalledPartyDnInfo().unModifiedsipUrl.user, ccnInfo.getCalledPartyDnInfo().unModifiedsipUrl.port, ccnInfo.getCalledPartyDnInfo().unModifiedsipUrl.transPortType, ccnInfo.getCalledPartyDnInfo().unModifiedsipUrl.urlType);
				}
				transferPartyInfo = new CalranexPartyInfoImpl(((com.calranex.jtapi.extensions.CalranexUrlInfo)urlInfo), cnc.getCurrentCalledAddress(), cnc.getCurrentCalledPartyDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayName(), cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), cnc.getCurrentCalledAddressPI(), cnc.getCurrentCalledDisplayNamePI(), ccnInfo.getCalledPartyDnInfo().getVoiceMailBox(), ccnInfo.getCalledPartyDnInfo().getNumberType());
			}
			// Party info supplied by the caller takes precedence over the one derived above, and
			// aii and aibn are turned back into bools here.
			ConnectionImpl res = I(ccnCall, address, thisDN, sig_state, conn_cause, 0, calranexCID, true, aii != 0, aibn != 0, leftPartyInfo!=null?(leftPartyInfo):transferPartyInfo, transferringConnectionID);
			string prefix = address.getDisplayName();
			// A prefix is applied only when getCalledAddress maps the address's display name to a
			// non-null value. In that case an extra addConnection with state 20 and 512 is posted
			// before the final report.
			string calledAddress = getCalledAddress(prefix);
			if (calledAddress != null && res != null)
			{
				res.setPrefixCode(calledAddress);
				addConnection(address, 1, ccnCall, 20, sig_state, conn_cause, 512, calranexCID);
			}
			// The ID to carry over is taken from cnk when it is set; otherwise the same address's
			// connection on oldCall supplies it. When both cnk and oldCall are null, the new
			// connection keeps its own ID.
			if (cnk != null)
			{
				transferingConnectionID = cnk.getTransferredConnID(address);
			}
			else if (oldCall != null)
			{
				ConnectionImpl oldConn = (ConnectionImpl)oldCall.getConnection(address);
				if (oldConn != null)
				{
					transferingConnectionID = (ConnectionIDImpl)oldConn.getConnectionID();
				}
			}
			if (transferingConnectionID != null)
			{
				// Reusing the transferring connection's ID gives the transferred party's
				// connection the ID it already had.
				res.setConnectionID(transferingConnectionID);
			}
			// Updatable addresses are reported through their call observer using the live CCN call
			// state, and the state parameter is not used. Other addresses get an addConnection
			// with state, 100, 31 and 212.
			if (address.isPartyInfoUpdatable())
			{
				if (cnb.ctiDebugTraceEnabled())
				{
					cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(((object)address)).append("|Call:").append(cnc.toString(ccnCall)).append("} ").append("MAKEUP CallStateChanged").append(" [").append(" state=").append(com.calranex.cti.client.CTITrace.callState(ccnCall.getState())).append(" cause=").append("CALLSTATECAUSE.NOERROR").append(" ]").toString());
				}
				// Route addresses first get callCleared for the transferring connection ID, which
				// is null when no ID was found, and only then callStateChanged.
				if (address is RouteAddressImpl)
				{
					((RouteAddressCallObserver)((IntraProviderAddress)address).getCallObserver()).callCleared(transferingConnectionID, calranexCID);
				}
				((IntraProviderAddress)address).getCallObserver().callStateChanged(ccnCall, ccnInfo, ccnCall.getState(), conn_cause, null, cnc.m_CallSecurityStatus);
			}
			else
			{
				if (cnb.ctiDebugTraceEnabled())
				{
					cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(((object)address)).append("|Call:").append(cnc.toString(ccnCall)).append("} ").append("MAKEUP ExternalCallStateChanged").append(" [ state=").append(com.calranex.cti.client.CTITrace.callState(state)).append(" cause=").append(sig_state).append(" ]").toString());
				}
				addConnection(address, 1, ccnCall, state, sig_state, conn_cause, jtapi_state, calranexCID);
			}
			return res;
		}

		/// <summary>
		/// Posts a fixed set of addConnection events for an attribute code and then calls TYPE().
		/// Codes other than 27, 2, 24, 29 and 28 post nothing but still reach TYPE().
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void callAttributeType(com.calranex.cti.client.ICCNCall ccnCall, string srcDN, string srcPartition, string destDN, string destPartition, int attribute, JTAPICallInfo callInfo, AddressImpl destination, AddressImpl source, ConnectionImpl returningConnection)
		{
			string pfxCode = null;
			string pfxDN = null;
			string pfxPartition = null;
			// The park marker is searched for in the destination partition first, then in the
			// source partition. When it is found, the matching DN, the partition from callInfo and
			// callInfo's prefix code are kept. When neither partition has the marker, all three
			// stay null.
			if (((java.lang.String.instancehelper_indexOf(destPartition, "Park Number:(") >= 0)))
			{
				pfxCode = callInfo.getPrefixCode();
				pfxDN = destDN;
				pfxPartition = callInfo.getCalledPartyPartition();
			}
			else if (((java.lang.String.instancehelper_indexOf(srcPartition, "Park Number:(") >= 0)))
			{
				pfxCode = callInfo.getPrefixCode();
				pfxDN = srcDN;
				pfxPartition = callInfo.getCallingPartyPartition();
			}
			switch (attribute)
			{
				case 27:
				case 2:
				case 24:
				{
					// The service address is resolved from the park DN and partition with endpoint
					// type 0, registered by getCalledPartyDnInfo, and given state 20. The prefix
					// code then goes on the connection the caller supplied, so that connection
					// must not be null for these codes.
					AddressImpl serviceAddress = getCalledPartyDnInfo(pfxDN, pfxPartition, 0);
					addConnection(serviceAddress, 1, ccnCall, 20, 100, 512, 512, attribute);
					returningConnection.setPrefixCode(pfxCode);
					break;
				}
				case 29:
				{
					// Attribute 29 puts the source in state 8. A non-updatable destination then
					// has its address flag cleared and is put in state 1, both events using 513.
					addConnection(source, 1, ccnCall, 8, 100, 513, 513, attribute);
					if (destination != null && !destination.isPartyInfoUpdatable())
					{
						destination.setAddressFlag(false);
						addConnection(destination, 1, ccnCall, 1, 100, 513, 513, attribute);
					}
					break;
				}
				case 28:
				{
					// Attribute 28 first reports the last configured address in state 1, when one
					// exists. It then reports the source twice, state 2 with 514 followed by state
					// 3 with 31 and 100, in that order.
					AddressImpl zeroAddress = cnc.getLastConfigureAddress();
					if (zeroAddress != null)
					{
						addConnection(zeroAddress, 1, ccnCall, 1, 100, 508, 508, attribute);
					}
					addConnection(source, 1, ccnCall, 2, 100, 514, 514, attribute);
					addConnection(source, 1, ccnCall, 3, 100, 31, 100, attribute);
					break;
				}
			}
			TYPE();
		}

		/// <summary>
		/// Finds the external address for the DN and partition and registers it with cnc before
		/// returning it. The cast to ExtraProviderAddress throws if the lookup returns an address
		/// of another type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private AddressImpl getCalledPartyDnInfo(string dn, string partition, int endpointType)
		{
			AddressImpl dest = cnb.findExternalAddress(dn, partition, endpointType);
			cnc.insertExternalAddress(((ExtraProviderAddress)dest));
			return dest;
		}

		/// <summary>
		/// Creates the JTAPI <code> CallInfo</code> object for the given SDK call.
		/// </summary>
		/// <param name="callInfo">The given <code> CCNCall</code> object.</param>
		/// 
		/// <returns>The corresponding call info object of 
		/// type <code> JTAPICallInfo</code></returns>
		/// 
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JTAPICallInfo getJTAPICallInfo(com.calranex.cti.client.ICCNCall callInfo)
		{
			// A new wrapper is built on every call. callID and callId each build one and share it
			// across their whole participant loop.
			return new JTAPICallInfo(callInfo.getCallInfo(), cnb);
		}

		/// <summary>
		/// Creates or updates the connection of a party joined to a
		/// conference call and reports the resulting call state.
		/// </summary>
		/// <param name="ccnCall">The <code> CCNCall</code> object.</param>
		/// <param name="address">The associated <code> AddressImpl</code> 
		/// object.</param>
		/// <param name="thisDN">The display name of this address.</param>
		/// <param name="calranexCID">The Calranex call id.</param>
		/// <param name="newCallInfo">The call info.</param>
		/// <param name="aii">True if party information is to be sent additonally with calls.</param>
		/// <param name="aibn">True if name is to be sent additonally with calls</param>
		/// <param name="state">The call state.</param>
		/// <param name="callId">The call id of the conferenced party.</param>
		/// <param name="partyInfo">The party info of the conferenced party.</param>
		/// <param name="owningConfAddr">The address owning the conference.</param>
		/// <returns>A JTAPI <code> ConnectionImpl</code> object associated with 
		/// the given CCN call.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal ConnectionImpl conferenceConnection(com.calranex.cti.client.ICCNCall ccnCall, AddressImpl address, string thisDN, int calranexCID, JTAPICallInfo newCallInfo, bool aii, bool aibn, int state, com.calranex.cti.client.CCNCallID callId, com.calranex.jtapi.extensions.CalranexPartyInfo partyInfo, AddressImpl owningConfAddr)
		{
			// The bools become 0 or 1 here and are turned back into bools when passed to I.
			int att_aii = (aii ? 1 : 0);
			int att_aibn = (aibn ? 1 : 0);
			int sig_cause = 100;
			int jtapi_state = 207;
			int conn_cause = 31;
			// For updatable addresses, endpointType runs before the connection lookup.
			if (address.isPartyInfoUpdatable())
			{
				endpointType(ccnCall, newCallInfo, address);
			}
			cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(((object)cnc)).append("} CallManager.conferenceCall: Creating new connection for conferenced party").toString());
			// addElement yields the existing connection for the address, if there is one; only
			// when none exists is a new one made through I.
			ConnectionImpl conn = addElement(address);
			// if connection for the address is not found, create one
			if (conn == null)
			{
				// set owner if it is intra cluster call
				int attributedOwner = 0;
				if (address.isPartyInfoUpdatable())
				{
					attributedOwner = 1;
				}
				conn = I(ccnCall, address, thisDN, sig_cause, conn_cause, 0, calranexCID, attributedOwner != 0, att_aii != 0, att_aibn != 0, partyInfo, callId);

			} // if(conn == null)
			if (conn == null)
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(((object)cnc)).append("} conferencedConenction is NULL !! Returning from method conferenceConnection().").toString());
				}
				return null;
			}
			ConnectionIDImpl connID = null;
			// When cnm is set, it may hold a merged consult connection ID for this address. If it
			// does, that ID replaces the connection's own; otherwise the existing ID is only
			// traced.
			if (cnm != null)
			{
				connID = cnm.getConferencedConnID(address);
			}

			if (connID != null)
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(((object)cnc)).append("} Merged Consult Call Connection ID ").append(connID.intValue()).append(" retrieved").toString());
				}
				conn.setConnectionID(connID);
			}
			else
			{
				if (cnb.jtapiImplDebugTraceEnabled())
				{
					cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(((object)cnc)).append("} Create new externalConnection in conference call with Connection ID ").append(conn.getConnectionID().intValue()).append(" retrieved").toString());
				}
			}
			// The controlling address comes from the argument when one is given, else from cnm.
			// When both are absent, no controller call is set.
			if (owningConfAddr == null && cnm != null)
			{
				owningConfAddr = cnm.getControllerAddress();	
			}
			// Only an updatable controller address is used. Its connection is fetched from cne,
			// and that connection's active call is recorded on this connection as the conference
			// controller call, so cne is expected to hold a connection for the controller.
			if (owningConfAddr != null && owningConfAddr.isPartyInfoUpdatable())
			{
				ConnectionImpl owningConn = (ConnectionImpl)cne.get(owningConfAddr);
				com.calranex.cti.client.ICCNCall confOwningCall = owningConn.getActiveCall();
				conn.setConfCtlCCNCall(confOwningCall);
			}
			// The conference call id is set on every connection returned, whether new or reused.
			conn.setConferenceCI(callId);
			
			// Reporting follows the same split as in newConnection. Updatable addresses get an
			// observer notification with the live state, and route addresses get callCleared with
			// the merged ID, which may be null. Other addresses get addConnection with 207.
			if (address.isPartyInfoUpdatable())
			{
				if (cnb.ctiDebugTraceEnabled())
				{
					cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(((object)address)).append("|Call:").append(cnc.toString(ccnCall)).append("} ").append("MAKEUP CallStateChanged").append(" [").append(" state=").append(com.calranex.cti.client.CTITrace.callState(ccnCall.getState())).append(" cause=").append("CALLSTATECAUSE.NOERROR").append(" ]").toString());
				}
				if (address is RouteAddressImpl)
				{
					((RouteAddressCallObserver)((IntraProviderAddress)address).getCallObserver()).callCleared(connID, calranexCID);
				}
				((IntraProviderAddress)address).getCallObserver().callStateChanged(ccnCall, newCallInfo.getCCNCallInfo(), ccnCall.getState(), conn_cause, null, cnc.m_CallSecurityStatus);
			}
			else
			{
				if (cnb.ctiDebugTraceEnabled())
				{
					cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{Address:").append(((object)address)).append("|Call:").append(cnc.toString(ccnCall)).append("} ").append("MAKEUP ExternalCallStateChanged").append(" [ state=").append(com.calranex.cti.client.CTITrace.callState(state)).append(" cause=").append(sig_cause).append(" ]").toString());
				}
				addConnection(address, 1, ccnCall, state, sig_cause, conn_cause, jtapi_state, calranexCID);
			}
			return conn;
		}

		/// <summary>
		/// Stores flag into B by way of an int, so the value is unchanged: true becomes 1 and then
		/// true again.
		/// </summary>
		internal void setB(bool flag)
		{
			int num = (flag ? 1 : 0);
			B = num != 0;
		}

		/// <summary>
		/// Reconciles the call's connections with a conference participant list. Parties fill the
		/// first slots of two parallel arrays and the initiator takes the next slot. Each entry's
		/// connection is created or refreshed, and external connections that are not listed are
		/// reported in state 1 with a cause chosen from tcause.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void callID(com.calranex.cti.client.ICCNCall ccnCall, AddressImpl address, JTAPICCNParticipantInfo initiator, JTAPICCNParticipantInfo[] parties, JTAPICCNParticipantInfo dest, int tcause)
		{
			// Both arrays stay null when parties is null or empty. In that case even a given
			// initiator is ignored and only TYPE() runs.
			AddressImpl[] callAddress = null;
			JTAPICCNParticipantInfo[] ccnParties = null;
			JTAPICallInfo callInfo = getJTAPICallInfo(ccnCall);
			if (parties != null && parties.Length > 0)
			{
				// One extra slot is reserved for the initiator. For 3 parties the arrays have
				// length 4, and k ends at 3 without an initiator or at 4 with one.
				callAddress = new AddressImpl[parties.Length + 1];
				ccnParties = new JTAPICCNParticipantInfo[parties.Length + 1];
				int k = 0;
				for (int j = 0; j < parties.Length; j++)
				{
					string phone = parties[j].number;
					ccnParties[k] = parties[j];
					// A party without a number gets its address from Z using only the endpoint
					// type, and its name is blanked with both presentation flags set true. k
					// advances on the first write, so the second write uses k-1.
					if (phone == null || java.lang.String.instancehelper_length(phone) == 0)
					{
						callAddress[k] = Z(parties[j].endpointType);
						ccnParties[k].name = "";
						ccnParties[k++].numberPI = true;
						ccnParties[k-1].namePI = true;
					}
					else
					{
						if (parties[j].huntMemberDn == null || java.lang.String.instancehelper_length(parties[j].huntMemberDn) == 0)
						{
							callAddress[k] = I(phone, parties[j].partition, parties[j].endpointType, parties[j].name);
							ccnParties[k].huntMemberDn = null;
							ccnParties[k++].huntMemberPartition = null;
						}
						else
						{
							callAddress[k] = I(parties[j].number, parties[j].partition);
							ccnParties[k].huntMemberDn = parties[j].huntMemberDn;
							ccnParties[k++].huntMemberPartition = parties[j].huntMemberPartition;
						}
					}
				}
				// The initiator goes through the same three cases, in the slot after the last
				// party.
				if (initiator != null)
				{
					ccnParties[k] = initiator;
					if (initiator.number == null || java.lang.String.instancehelper_length(initiator.number) == 0)
					{
						callAddress[k] = Z(initiator.endpointType);
						ccnParties[k].name = "";
						ccnParties[k++].numberPI = true;
						ccnParties[k-1].namePI = true;
					}
					else
					{
						if (initiator.huntMemberDn == null || java.lang.String.instancehelper_length(initiator.huntMemberDn) == 0)
						{
							callAddress[k] = I(initiator.number, initiator.partition, initiator.endpointType, initiator.name);
							ccnParties[k].huntMemberDn = null;
							ccnParties[k++].huntMemberPartition = null;
						}
						else
						{
							callAddress[k] = I(initiator.number, initiator.partition);
							ccnParties[k].huntMemberDn = initiator.huntMemberDn;
							ccnParties[k++].huntMemberPartition = initiator.huntMemberPartition;
						}
					}
				}
			}

			if (callAddress != null)
			{
				
				javax.telephony.Connection[] receivedConnections = cnc.getConnections();
				// Starts from every connection the call already has. Each connection matched to a
				// participant, including hunt agent connections, is removed, so what remains are
				// the connections no longer in the list.
				com.calranex.cti.util.ArrayList unhandledConnections = new com.calranex.cti.util.ArrayList((object[]) receivedConnections);
				com.calranex.cti.client.ICCNCall confOwningCall = null;
				AddressImpl owningConfAddr = null;
				// The conference controller comes from cnm when it is set; otherwise it is
				// resolved from dest, which must then not be null.
				if (cnm != null)
				{
					owningConfAddr = cnm.getControllerAddress();
				} 
				else 
				{
					owningConfAddr = I(dest.number, dest.partition, dest.endpointType, dest.name);
				}
				// As in conferenceConnection, the active call of an updatable controller's
				// connection in cne is read once and applied to each existing connection below.
				if (owningConfAddr != null && owningConfAddr.isPartyInfoUpdatable())
				{
					ConnectionImpl owningConn = (ConnectionImpl)cne.get(owningConfAddr);
					confOwningCall = owningConn.getActiveCall();
				}
				for (int i = 0; i < callAddress.Length && callAddress[i] != null; i++)
				{
					com.calranex.jtapi.extensions.CalranexPartyInfo partyToDP = null;
					// Party info for the events is built only when the participant carries an
					// unmodified SIP URL; otherwise null is passed on.
					if (ccnParties[i] != null && ccnParties[i].partyDnInfo != null && ccnParties[i].partyDnInfo.unModifiedsipUrl != null)
					{
						CalranexUrlInfoImpl urlInfo = new CalranexUrlInfoImpl(ccnParties[i].partyDnInfo.unModifiedsipUrl.host, ccnParties[i].partyDnInfo.unModifiedsipUrl.user, ccnParties[i].partyDnInfo.unModifiedsipUrl.port, ccnParties[i].partyDnInfo.unModifiedsipUrl.transPortType, ccnParties[i].partyDnInfo.unModifiedsipUrl.urlType);
						partyToDP = new CalranexPartyInfoImpl(((com.calranex.jtapi.extensions.CalranexUrlInfo) urlInfo), ((javax.telephony.Address) callAddress[i]), ccnParties[i].name, ccnParties[i].I, ccnParties[i].Z, ccnParties[i].numberPI, ccnParties[i].namePI, ccnParties[i].partyDnInfo.getVoiceMailBox(), ccnParties[i].partyDnInfo.getNumberType(), ccnParties[i].bridgeParticipantID);
					}
					ConnectionImpl conn = (ConnectionImpl) cnc.getConnection(callAddress[i]);
					if (conn == null)
					{
						// A participant without a connection gets one only when its address is not
						// updatable. Updatable addresses without a connection are skipped here.
						if (!callAddress[i].isPartyInfoUpdatable())
						{
							// External party connection has to be created.
							com.calranex.cti.client.ICCNCall ccnCallScope = ccnCall;
							// tcause is passed where conferenceConnection takes the call id. The
							// participant's name, flags, state and callId and the controller
							// address are passed through unchanged.
							ConnectionImpl extConn = conferenceConnection(ccnCallScope, ((AddressImpl) callAddress[i]), ccnParties[i].name, tcause, callInfo, ccnParties[i].numberPI, ccnParties[i].namePI, ccnParties[i].state, ccnParties[i].callId, ((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), owningConfAddr);
							// For a hunt address (type 6) with a hunt member DN, the member's
							// address is resolved and attached as an agent of the new connection,
							// which is cast to CalranexHuntConnectionImpl.
							if (((callAddress[i] != null) && (callAddress[i].getType() == 6)) && (ccnParties[i].huntMemberDn != null && java.lang.String.instancehelper_length(ccnParties[i].huntMemberDn) != 0))
							{
								AddressImpl hma = I(ccnParties[i].huntMemberDn, ccnParties[i].huntMemberPartition, ccnParties[i].endpointType);
								if ((hma != null) && (extConn != null))
								{
									// A non-updatable member gets a new agent connection, linked
									// both ways with the hunt connection and reported with 207.
									// For an updatable member, its existing connection on the call
									// is added as the agent instead.
									if (!hma.isPartyInfoUpdatable())
									{
										ConnectionImpl connectionAgent = I(ccnCallScope, hma, "", 100, 31, 0, tcause, false, ccnParties[i].numberPI, ccnParties[i].namePI, ((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), ccnParties[i].callId);
										((CalranexHuntConnectionImpl) extConn).addAgentConn(connectionAgent);
										connectionAgent.setCalranexHuntConnection(((com.calranex.jtapi.extensions.CalranexHuntConnection)extConn));
										addConnection(hma, 1, ccnCallScope, ccnParties[i].state, 100, 31, 207, tcause);
									}
									else
									{
										((CalranexHuntConnectionImpl) extConn).addAgentConn(cnc.getConnection(hma));
									}
								}
							}
						}
					}
					else
					{
						// Existing connections are kept out of the final cleanup, and their
						// address presentation is refreshed: numberPI true gives 2, false gives 3.
						unhandledConnections.removeElement(conn);
						conn.updateAddressPI(!ccnParties[i].numberPI ? 3 : 2);
						if (((com.calranex.jtapi.extensions.CalranexAddress) conn.getAddress()).getType() == 6)
						{
							com.calranex.jtapi.extensions.CalranexConnection[] tempConn = ((com.calranex.jtapi.extensions.CalranexHuntConnection) conn).getAgentConnections();
							for (int j = 0; tempConn != null && j < tempConn.Length; ++ j)
							{
								unhandledConnections.removeElement(tempConn[j]);
							}
						}
						if (owningConfAddr != null && owningConfAddr.isPartyInfoUpdatable())
						{
							conn.setConfCtlCCNCall(confOwningCall);
						}
						// External connections drop party info entries that have a null call id,
						// add the participant's info once per call id, and get a state event with
						// 207. Updatable connections have their party info updated in place.
						if (!callAddress[i].isPartyInfoUpdatable())
						{
							conn.clearPartyInfoWithNullCi();
							if (!conn.partyInfoTable.containsValue(ccnParties[i].callId))
							{
								conn.addPartyInfo(((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), ccnParties[i].callId);
							}
							addConnection(callAddress[i], 1, ccnCall, ccnParties[i].state, 100, 31, 207, tcause);
						}
						else
						{
							conn.updatePartyInfo(((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), ccnParties[i].callId);
						}
						conn.setConferenceCI(ccnParties[i].callId);
					}
				}

				// Leftover external connections are reported with 207, or with 100 when tcause is
				// 39. For example, tcause 39 posts state 1 with 100 for each one.
				int eventcause = 207;
				if (tcause == 39)
				{
					eventcause = 100;
				}
				com.calranex.cti.util.Iterator unhandledIt = unhandledConnections.elements();
				for (; unhandledIt != null && unhandledIt.hasMoreElements();)
				{
					ConnectionImpl closeConn = (ConnectionImpl) unhandledIt.nextElement();
					// Only external connections are reported; leftover internal connections get no
					// event.
					if (closeConn != null && closeConn.isExternal())
					{
						addConnection((AddressImpl) closeConn.getAddress(), 1, ccnCall, 1, 100, 31, eventcause, tcause);
					}
				}
			} // if (callAddress != null)
			TYPE();
		}

		/// <summary>
		/// Updates the connections of the call from the given list of participants.
		/// </summary>
		/// 
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void callId(com.calranex.cti.client.ICCNCall ccnCall, AddressImpl address, JTAPICCNParticipantInfo initiator, JTAPICCNParticipantInfo[] parties, AddressImpl destination)
		{
			CallImpl destCall;
			if (cnk != null)
			{
				destCall = cnk.getConsultCall();
			}
			else
			{
				destCall = null;
			}
			AddressImpl[] callAddress = null;
			AddressImpl dest = destination;
			JTAPICallInfo callInfo = getJTAPICallInfo(ccnCall);
			int[] states = null;
			// ccnParties is allocated whenever parties is non-null, even when it is empty, while
			// callAddress and states need at least one party. states records each slot's
			// participant state for newConnection.
			JTAPICCNParticipantInfo[] ccnParties = parties != null ? new JTAPICCNParticipantInfo[parties.Length + 1] : null;
			if (parties != null && parties.Length > 0)
			{
				callAddress = new AddressImpl[parties.Length + 1];
				states = new int[parties.Length + 1];
				int k = 0;
				for (int j = 0; j < parties.Length; j++)
				{
					string phone = parties[j].number;
					states[k] = parties[j].state;
					ccnParties[k] = parties[j];
					if (phone == null || java.lang.String.instancehelper_length(phone) == 0)
					{
						callAddress[k] = Z(parties[j].endpointType);
						ccnParties[k].name = "";
						ccnParties[k++].numberPI = true;
						ccnParties[k-1].namePI = true;
					}
					else
					{
						if (parties[j].huntMemberDn == null || java.lang.String.instancehelper_length(parties[j].huntMemberDn) == 0)
						{
							callAddress[k] = I(phone, parties[j].partition, parties[j].endpointType, parties[j].name);
							ccnParties[k].huntMemberDn = null;
							ccnParties[k++].huntMemberPartition = null;
						}
						else
						{
							callAddress[k] = I(phone, parties[j].partition);
							ccnParties[k].huntMemberDn = parties[j].huntMemberDn;
							ccnParties[k++].huntMemberPartition = parties[j].huntMemberPartition;
						}
						// Addresses resolved from a number get the participant's name as their
						// display name; addresses from Z do not.
						callAddress[k - 1].setDisplayName(parties[j].name);
					}
				}

				if (initiator != null)
				{
					states[k] = initiator.state;
					ccnParties[k] = initiator;
					if (initiator.number == null || java.lang.String.instancehelper_length(initiator.number) == 0)
					{
						callAddress[k] = Z(initiator.endpointType);
						ccnParties[k].name = "";
						ccnParties[k++].numberPI = true;
						ccnParties[k-1].namePI = true;
					}
					else
					{
						if (initiator.huntMemberDn == null || java.lang.String.instancehelper_length(initiator.huntMemberDn) == 0)
						{
							callAddress[k] = I(initiator.number, initiator.partition, initiator.endpointType, initiator.name);
							ccnParties[k].huntMemberDn = null;
							ccnParties[k++].huntMemberPartition = null;
						}
						else
						{
							callAddress[k] = I(initiator.number, initiator.partition);
							ccnParties[k].huntMemberDn = initiator.huntMemberDn;
							ccnParties[k++].huntMemberPartition = initiator.huntMemberPartition;
						}
						callAddress[k - 1].setDisplayName(initiator.name);
					}
				}
			}

			// This check runs even when the participant list is empty. A non-updatable destination
			// that already has connections on this call is reported in state 1 with 212 and 2.
			if (dest != null && cnc.getAllConnection(dest).size() > 0 && !dest.isPartyInfoUpdatable())
			{
				addConnection(dest, 1, ccnCall, 1, 100, 31, 212, 2);
			}
			if (callAddress != null)
			{
				javax.telephony.Connection[] receivedConnections = cnc.getConnections();
				com.calranex.cti.util.ArrayList unhandledConnections = new com.calranex.cti.util.ArrayList((object[]) receivedConnections);
				for (int i = 0; i < callAddress.Length && callAddress[i] != null; i++)
				{
					com.calranex.jtapi.extensions.CalranexPartyInfo partyToDP = null;
					if (ccnParties[i] != null && ccnParties[i].partyDnInfo != null && ccnParties[i].partyDnInfo.unModifiedsipUrl != null)
					{
						CalranexUrlInfoImpl urlInfo = new CalranexUrlInfoImpl(ccnParties[i].partyDnInfo.unModifiedsipUrl.host, ccnParties[i].partyDnInfo.unModifiedsipUrl.user, ccnParties[i].partyDnInfo.unModifiedsipUrl.port, ccnParties[i].partyDnInfo.unModifiedsipUrl.transPortType, ccnParties[i].partyDnInfo.unModifiedsipUrl.urlType);
						partyToDP = new CalranexPartyInfoImpl(((com.calranex.jtapi.extensions.CalranexUrlInfo) urlInfo), ((javax.telephony.Address) callAddress[i]), ccnParties[i].name, ccnParties[i].I, ccnParties[i].Z, ccnParties[i].numberPI, ccnParties[i].namePI, ccnParties[i].partyDnInfo.getVoiceMailBox(), ccnParties[i].partyDnInfo.getNumberType(), ccnParties[i].bridgeParticipantID);
					}
					// A new connection is made only for an external address that has none.
					// Otherwise the existing connection, if there is one, is refreshed.
					if (cnc.getConnection(callAddress[i]) == null && (!callAddress[i].isPartyInfoUpdatable()))
					{
						com.calranex.cti.client.ICCNCall ccnScopeCall = ccnCall;
						// newConnection receives 2 as its call id and null as oldCall, so a
						// carried-over connection ID can come only from cnk. The participant's
						// party info, when non-null, overrides the info newConnection derives.
						ConnectionImpl newconn = newConnection(ccnScopeCall, callAddress[i], 2, callInfo, states[i], null, ((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), ccnParties[i].callId);
						newconn.setConferenceCI(ccnParties[i].callId);
						if (((callAddress[i] != null) && (callAddress[i].getType() == 6)) && (ccnParties[i].huntMemberDn != null && java.lang.String.instancehelper_length(ccnParties[i].huntMemberDn) != 0))
						{
							AddressImpl hma = I(ccnParties[i].huntMemberDn, ccnParties[i].huntMemberPartition, ccnParties[i].endpointType);
							// Unlike callID, only a non-updatable hunt member is attached as an
							// agent here, and its events use 212 and 2.
							if ((hma != null) && (!hma.isPartyInfoUpdatable()))
							{
								ConnectionImpl connectionAgent = I(ccnScopeCall, hma, "", 100, 31, 0, 2, false, ccnParties[i].numberPI, ccnParties[i].namePI, ((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), ccnParties[i].callId);
								((CalranexHuntConnectionImpl) newconn).addAgentConn(connectionAgent);
								connectionAgent.setCalranexHuntConnection(((com.calranex.jtapi.extensions.CalranexHuntConnection)newconn));
								addConnection(hma, 1, ccnScopeCall, ccnParties[i].state, 100, 31, 212, 2);
							}
						}
					}
					else
					{
						// This branch is also reached for updatable addresses without a
						// connection; extconn is then null and nothing happens.
						ConnectionImpl extconn = (ConnectionImpl) cnc.getConnection(callAddress[i]);
						if (extconn != null)
						{
							unhandledConnections.removeElement(cnc.getConnection(callAddress[i]));
							if (((com.calranex.jtapi.extensions.CalranexAddress) extconn.getAddress()).getType() == 6)
							{
								com.calranex.jtapi.extensions.CalranexConnection[] tempConn = ((com.calranex.jtapi.extensions.CalranexHuntConnection) extconn).getAgentConnections();
								for (int symbol = 0; tempConn != null && symbol < tempConn.Length; ++ symbol)
								{
									unhandledConnections.removeElement(tempConn[symbol]);
								}
							}
							// External connections get their party info refreshed the same way as
							// in callID, but without a state event.
							if (!callAddress[i].isPartyInfoUpdatable())
							{
								extconn.clearPartyInfoWithNullCi();
								if (!extconn.partyInfoTable.containsValue(ccnParties[i].callId))
								{
									extconn.addPartyInfo(((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), ccnParties[i].callId);
								}
							}
							else
							{
								extconn.updatePartyInfo(((com.calranex.jtapi.extensions.CalranexPartyInfo) partyToDP), ccnParties[i].callId);
							}
						} // if (extconn != null)
					}
				}

				// Leftover external connections are reported in state 1 with 212 and 2, with no
				// dependence on any cause value.
				com.calranex.cti.util.Iterator unhandledIt = unhandledConnections.elements();
				for (; unhandledIt != null && unhandledIt.hasMoreElements();)
				{
					ConnectionImpl closeConn = (ConnectionImpl) unhandledIt.nextElement();
					if (closeConn != null && closeConn.isExternal())
					{
						addConnection((AddressImpl) closeConn.getAddress(), 1, ccnCall, 1, 100, 31, 212, 2);
					}
				}
			}
			TYPE();
		}
	}

}
