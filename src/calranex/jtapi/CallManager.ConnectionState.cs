/*
 * Resolves the calling, called, modified, original-called and last-redirected party addresses of a
 * call from a JTAPICallInfo and records them on cnc, together with their presentation flags and
 * party info objects. It also applies state changes to connections and terminal connections. Each
 * change is written to the object first, and an event is appended to cnh only when that object's
 * setter returns true. addConnection spreads one external call state over the connections keyed in
 * cnf, or over a single given address. For each one it sets a connection state through charAt and
 * a call-control state through clearPartyInfoWithNullCi, then rechecks the setB flag through
 * getCallCtlCause.
 */
using System;

namespace com.calranex.jtapi
{
	/// <summary>
	/// A CallManager tracks all call processing and state changes for a particular
	/// Call instance.
	/// </summary>
	public sealed partial class CallManager : java.lang.Object
	{
		/// <summary>
		/// Fills in the party data on cnc from callInfo and returns the same callInfo instance. The
		/// calling side is handled first, then the called side, which is skipped when the call
		/// state is 4 or 5. Next come the JTAPI calling address and calling terminal, which are set
		/// only while still unset. After that come the modified calling and called addresses, then
		/// the called address taken from the original called party. The method ends with the
		/// globalized calling party and the last-redirected address. The address passed in is
		/// reused when its name and partition match a party, so no second lookup happens for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private JTAPICallInfo endpointType(com.calranex.cti.client.ICCNCall call, JTAPICallInfo callInfo, AddressImpl address)
		{
			string callingParty = callInfo.getCallingParty();
			string callingDisplayName = callInfo.getCallingPartyName();
			// The presentation flags are held as 0/1 ints so the "Conference" and fallback
			// branches further down can force them to 1 before they are passed to
			// setCallingAddress as booleans.
			int callingPi = callInfo.getCallingPartyPi() ? 1 : 0;
			int callingNamePi = callInfo.getCallingPartyNamePi() ? 1 : 0;
			string calledParty = callInfo.getCalledParty();
			string calledPartyName = callInfo.getCalledPartyName();
			callInfo.getCalledPartyPi();
			callInfo.getCalledPartyNamePi();
			// The current calling and called terminals are looked up by device name on every call
			// of this method, so they track the latest leg. findExisting is used, so a device that
			// is not already known is not created here.
			this.cnc.m_currentCallingTerminal = this.cnb.findExisting(call.getCurrentCallingDeviceName());
			this.cnc.m_currentCalledTerminal = this.cnb.findExisting(call.getCurrentCalledDeviceName());
			AddressImpl callingAddress = null;
			// callingSide is 1 when I(address, call, callInfo) reports the given address as the
			// calling party. The modified-party lookups below use it to pick the address type:
			// type 1 on the address's own side and the call's destination type on the other side.
			int callingSide = (!this.I(address, call, callInfo)) ? 0 : 1;
			// The given address is used as the calling address only if its name equals the calling
			// number and getCallSelectStatus accepts the partitions. For example, a name of "1000"
			// with partitions "" and null matches, because both partitions count as none.
			if (address.getName().Equals(callingParty) && this.getCallSelectStatus(address.getPartition(), callInfo.getCallingPartyPartition()))
			{
				callingAddress = address;
				this.cnc.setCurrentCallingAddress(callingAddress, callInfo.getCallingPartyPi(), callInfo.getCallingPartyNamePi());
			}
			if (null == callingAddress)
			{
				if (callingParty != null && callingParty.Length > 0)
				{
					// The lookup depends on the calling pattern usage. Usage 4 uses the
					// two-argument lookup, and only when the hunt list property is enabled. Usage
					// 3 forces address type 1. Any other usage, including 4 with hunt lists
					// disabled, passes the call's destination type.
					if (callInfo.getCCNCallInfo().getCgpnPatternUsage() == 4 && this.cnb.getJTAPIProperties().getHuntListEnabled())
					{
						callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition());
					}
					else if (callInfo.getCCNCallInfo().getCgpnPatternUsage() == 3)
					{
						callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition(), 1, callingDisplayName);
					}
					else
					{
						callingAddress = this.I(callingParty, callInfo.getCallingPartyPartition(), call.getDestinationType(), callingDisplayName);
					}
					this.cnc.setCurrentCallingAddress(callingAddress, callInfo.getCallingPartyPi(), callInfo.getCallingPartyNamePi());
					callingAddress.setDisplayName(callingDisplayName);
				}
				else
				{
					// With no calling number, the address comes from Z(0), and both presentation
					// flags are set to true.
					callingAddress = this.Z(0);
					this.cnc.setCurrentCallingAddress(callingAddress, true, true);
				}
			}
			this.cnc.setCurrentCallingDisplayName(callingDisplayName);
			this.cnc.setCurrentCallingPartyUnicodeDisplayName(callInfo.getCurrentCallingPartyUnicodeDisplayName());
			this.cnc.setCurrentCallingPartyUnicodeDisplayNamelocale(callInfo.getCurrentCallingPartyUnicodeDisplayNamelocale());
			CalranexUrlInfoImpl callingPartyInfo = null;
			// URL info is built only when the calling party's DN info carries an unmodified SIP
			// URL; otherwise null is passed into the party info below.
			if (callInfo.getCCNCallInfo() != null && callInfo.getCCNCallInfo().getCallingPartyDnInfo() != null && callInfo.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl != null)
			{
				callingPartyInfo = new CalranexUrlInfoImpl(callInfo.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.host, callInfo.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.user, callInfo.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.port, callInfo.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCCNCallInfo().getCallingPartyDnInfo().unModifiedsipUrl.urlType);
			}
			// The party info is assembled from the values just stored on cnc, not from callInfo
			// directly, so it reflects the address chosen above.
			this.cnc.setCurrentCallingPartyInfo(new CalranexPartyInfoImpl(callingPartyInfo, this.cnc.getCurrentCallingAddress(), this.cnc.getCurrentCallingPartyDisplayName(), this.cnc.getCurrentCallingPartyUnicodeDisplayName(), this.cnc.getCurrentCallingPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCallingAddressPI(), this.cnc.getCurrentCallingDisplayNamePI(), callInfo.getCCNCallInfo().getCallingPartyDnInfo().getVoiceMailBox(), callInfo.getCCNCallInfo().getCallingPartyDnInfo().getNumberType()));
			// States 4 and 5 skip the whole called-side update, so the current called address and
			// party info keep their previous values.
			if (call.getState() != 5 && call.getState() != 4)
			{
				AddressImpl calledAddress = null;
				if (address.getName().Equals(calledParty) && this.getCallSelectStatus(address.getPartition(), callInfo.getCalledPartyPartition()))
				{
					calledAddress = address;
					this.cnc.setCurrentCalledAddress(calledAddress, callInfo.getCalledPartyPi(), callInfo.getCalledPartyNamePi());
				}
				if (null == calledAddress)
				{
					if (calledParty != null && calledParty.Length > 0)
					{
						// This mirrors the calling-side choice, using the called pattern usage: 4
						// with hunt lists enabled, then 3 with type 1, otherwise the destination
						// type.
						if (callInfo.getCCNCallInfo().getCdpnPatternUsage() == 4 && this.cnb.getJTAPIProperties().getHuntListEnabled())
						{
							calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition());
						}
						else if (callInfo.getCCNCallInfo().getCdpnPatternUsage() == 3)
						{
							calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition(), 1, calledPartyName);
						}
						else
						{
							calledAddress = this.I(calledParty, callInfo.getCalledPartyPartition(), call.getDestinationType(), calledPartyName);
						}
						this.cnc.setCurrentCalledAddress(calledAddress, callInfo.getCalledPartyPi(), callInfo.getCalledPartyNamePi());
						calledAddress.setDisplayName(calledPartyName);
					}
					else
					{
						calledAddress = this.Z(0);
						this.cnc.setCurrentCalledAddress(calledAddress, true, true);
					}
				}
				this.cnc.setCurrentCalledDisplayName(calledPartyName);
				this.cnc.setCurrentCalledPartyUnicodeDisplayName(callInfo.getCurrentCalledPartyUnicodeDisplayName());
				this.cnc.setCurrentCalledPartyUnicodeDisplayNamelocale(callInfo.getCurrentCalledPartyUnicodeDisplayNamelocale());
				CalranexUrlInfoImpl calledPartyInfo = null;
				// As on the calling side, URL info is attached only when an unmodified SIP URL is
				// present.
				if (callInfo.getCCNCallInfo() != null && callInfo.getCCNCallInfo().getCalledPartyDnInfo() != null && callInfo.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl != null)
				{
					calledPartyInfo = new CalranexUrlInfoImpl(callInfo.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.host, callInfo.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.user, callInfo.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.port, callInfo.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCCNCallInfo().getCalledPartyDnInfo().unModifiedsipUrl.urlType);
				}
				this.cnc.setCurrentCalledPartyInfo(new CalranexPartyInfoImpl(calledPartyInfo, this.cnc.getCurrentCalledAddress(), this.cnc.getCurrentCalledPartyDisplayName(), this.cnc.getCurrentCalledPartyUnicodeDisplayName(), this.cnc.getCurrentCalledPartyUnicodeDisplayNamelocale(), this.cnc.getCurrentCalledAddressPI(), this.cnc.getCurrentCalledDisplayNamePI(), callInfo.getCCNCallInfo().getCalledPartyDnInfo().getVoiceMailBox(), callInfo.getCCNCallInfo().getCalledPartyDnInfo().getNumberType()));
			}
			string callingPartyDeviceName = callInfo.getCallingPartyDeviceName();
			string callingPartyName = callInfo.getCallingPartyName();
			// The JTAPI calling address is written once per call: after it is set, later calls to
			// this method leave it unchanged.
			if (this.cnc.getCallingAddress() == null)
			{
				javax.telephony.Address jtapiCallingAddress;
				// When the calling party name is "Conference", the called address is used in its
				// place and both presentation flags are forced to 1.
				if (callingPartyName.Equals("Conference"))
				{
					jtapiCallingAddress = this.cnc.getCalledAddress();
					callingPi = 1;
					callingNamePi = 1;
				}
				else
				{
					jtapiCallingAddress = this.cnc.getCurrentCallingAddress();
				}
				// A missing address, or a name whose first character is 'b', is replaced by Z(0),
				// and the flags are forced to 1.
				if (null == jtapiCallingAddress || jtapiCallingAddress.getName()[0] == 'b')
				{
					jtapiCallingAddress = this.Z(0);
					callingPi = 1;
					callingNamePi = 1;
				}
				this.cnc.setCallingAddress(jtapiCallingAddress, callingPi != 0, callingNamePi != 0);
			}
			javax.telephony.Terminal callingTerminal = this.cnc.getCallingTerminal();
			// The calling terminal is also set once, and only from a non-empty device name other
			// than "UNKNOWN-DEVICE".
			if (null == callingTerminal && callingPartyDeviceName != null && callingPartyDeviceName.Length > 0 && !callingPartyDeviceName.Equals("UNKNOWN-DEVICE"))
			{
				this.cnc.setCallingTerminal(this.cnb.findExisting(callingPartyDeviceName));
			}
			string modifiedCallingParty = callInfo.getModifiedCallingParty();
			if (modifiedCallingParty != null && modifiedCallingParty.Length > 0)
			{
				// When callingSide is 1, the modified calling address is looked up with type 1;
				// otherwise it uses the call's destination type. An empty modified number stores
				// Z(0) instead.
				AddressImpl addressImpl = this.I(modifiedCallingParty, callInfo.getCallingPartyPartition(), (callingSide != 0) ? 1 : call.getDestinationType(), callInfo.getCallingPartyName());
				this.cnc.setModifiedCallingAddress(addressImpl);
			}
			else
			{
				AddressImpl address2 = this.Z(0);
				this.cnc.setModifiedCallingAddress(address2);
			}
			if (call.getState() != 5 && call.getState() != 4)
			{
				string modifiedCalledParty = callInfo.getModifiedCalledParty();
				if (modifiedCalledParty != null && modifiedCalledParty.Length > 0)
				{
					// The type choice is reversed on the called side: the destination type is used
					// when callingSide is 1, and type 1 otherwise.
					AddressImpl addressImpl = this.I(modifiedCalledParty, callInfo.getCalledPartyPartition(), (callingSide != 0) ? call.getDestinationType() : 1, callInfo.getCalledPartyName());
					this.cnc.setModifiedCalledAddress(addressImpl);
				}
				else
				{
					AddressImpl address2 = this.Z(0);
					this.cnc.setModifiedCalledAddress(address2);
				}
			}
			// The original called party is preferred. When it is empty, the called party is used,
			// along with its presentation flags and partition, so number, flags and partition come
			// from the same source.
			calledParty = callInfo.getOriginalParty();
			int calledPi = callInfo.getOriginalCalledPartyPi() ? 1 : 0;
			int calledNamePi = callInfo.getOriginalCalledPartyNamePi() ? 1 : 0;
			string calledPartition = callInfo.getOriginalCalledPartyPartition();
			if (calledParty == null || calledParty.Length == 0)
			{
				calledParty = callInfo.getCalledParty();
				calledPi = callInfo.getCalledPartyPi() ? 1 : 0;
				calledNamePi = callInfo.getCalledPartyNamePi() ? 1 : 0;
				calledPartition = callInfo.getCalledPartyPartition();
			}
			calledPartyName = callInfo.getCalledPartyName();
			AddressImpl addressImpl2 = null;
			// The called address is written when none is set yet, or on every pass when the
			// UpdateJtapiCalledWithOriginalCalled property is on.
			if (this.cnc.getCalledAddress() == null || this.cnb.getJTAPIProperties().getUpdateJtapiCalledWithOriginalCalled())
			{
				// An empty number, or one starting with 'b', is replaced by a non-empty called
				// party name, with both flags forced to 1. For example, number "" and name "Sales"
				// become called party "Sales".
				if (calledParty == null || calledParty.Length == 0 || calledParty[0] == 'b')
				{
					if (calledPartyName != null && calledPartyName.Length != 0)
					{
						calledParty = calledPartyName;
						calledPi = 1;
						calledNamePi = 1;
					}
				}
				if (calledParty != null && calledParty.Length != 0)
				{
					// A CTI call type of 1024 combined with the party "Call Manager" maps to Z(0).
					// If calledParty is still empty, addressImpl2 stays null and null is stored as
					// the called address.
					if (callInfo.getCCNCallInfo().getCall().getCtiCallType() == 1024 && calledParty.Equals("Call Manager"))
					{
						addressImpl2 = this.Z(0);
					}
					else
					{
						addressImpl2 = this.I(calledParty, calledPartition, 0, calledPartyName);
					}
				}
				this.cnc.setCalledAddress(addressImpl2, calledPi != 0, calledNamePi != 0);
				this.equals(callInfo);
			}
			this.cnc.setGlobalizedCallingParty(callInfo.getGlobalizedCallingParty());
			// existing(callInfo) refreshes the last-redirected address and party info as the final
			// party update.
			this.existing(callInfo);
			this.getCalledPartyNamePi();
			return callInfo;
		}

		/// <summary>
		/// Its only step calls getCCNCallInfo() and ignores the result; addConnection calls it
		/// before and after processing addresses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private void TYPE()
		{
			this.getCCNCallInfo();
		}

		/// <summary>
		/// Sets the setB flag from the connection count. When getCallCtlCauseFromReason() is true,
		/// the flag is cleared only if there is no conference chain and fewer than 3 connections (a
		/// null array counts as none). When it is false, the flag is set if there are more than 2
		/// connections. Other combinations leave it unchanged; for example, true with 3 connections
		/// does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void getCallCtlCause()
		{
			if (this.getCallCtlCauseFromReason())
			{
				// cnc is null-checked only in this branch; the else branch dereferences it
				// directly.
				if (this.cnc != null && this.cnc.getConferenceChain() == null && (this.cnc.getConnections() == null || this.cnc.getConnections().Length < 3))
				{
					this.setB(false);
				}
			}
			else if (this.cnc.getConnections() != null && this.cnc.getConnections().Length > 2)
			{
				this.setB(true);
			}
		}

		/// <summary>
		/// Returns 1 when either argument is null or the address is neither the JTAPI called nor
		/// calling address. It returns 2 when the matching party's presentation flag is true, and 3
		/// when it is false. The called address is tested first, so an address equal to both yields
		/// the called party's flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int I(JTAPICallInfo callInfo, AddressImpl address)
		{
			AddressImpl addressImpl = (AddressImpl)this.cnc.getCalledAddress();
			AddressImpl addressImpl2 = (AddressImpl)this.cnc.getCallingAddress();
			int num = 1;
			if (callInfo == null || address == null)
			{
				return num;
			}
			if (address.Equals(addressImpl))
			{
				num = ((!callInfo.getCalledPartyPi()) ? 3 : 2);
			}
			else if (address.Equals(addressImpl2))
			{
				num = ((!callInfo.getCallingPartyPi()) ? 3 : 2);
			}
			return num;
		}

		/// <summary>
		/// Attaches the call leg to the connection, if one is given, and then updates the terminal
		/// connection according to the call state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void getCallInfo(IntraProviderAddress address, ConnectionImpl connection, TerminalConnectionImpl terminalConnection, com.calranex.cti.client.ICCNCall call)
		{
			if (connection != null)
			{
				connection.addCCNCall(call);
			}
			if (terminalConnection != null)
			{
				// State 2 updates a terminal connection only when the address reports getLineCallFilterEnabledSize() == 1;
				// states above 2 always update it, and states below 2 leave it alone.
				if (call.getState() == 2)
				{
					if (address.getLineCallFilterEnabledSize() == 1)
					{
						terminalConnection.addCallLeg(call);
					}
				}
				else if (call.getState() > 2)
				{
					terminalConnection.setActiveCallLeg(call);
				}
			}
		}

		/// <summary>
		/// Returns true when the address is on the calling side of the call and false when it is on
		/// the called side. Calling-side checks run first, so an address matching both sides
		/// returns true. With pattern usage 4 on a side, only the hunt member DN and partition and
		/// the agents of the hunt connection are compared; the plain party-number test on that side
		/// is not run. If nothing matches, states 2 and 3 give false and every other state gives
		/// true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool I(AddressImpl address, com.calranex.cti.client.ICCNCall call, JTAPICallInfo callInfo)
		{
			if (callInfo.getCCNCallInfo().getCgpnPatternUsage() == 4)
			{
				string cgpnHuntMemberDN = callInfo.getCCNCallInfo().getCgpnHuntMemberDN();
				string cgpnHuntMemberPartition = callInfo.getCCNCallInfo().getCgpnHuntMemberPartition();
				// The partition is compared with Equals on the address's partition, not through
				// getCallSelectStatus, so here an empty partition and a null one do not match.
				if (cgpnHuntMemberDN != null && address.getName().Equals(cgpnHuntMemberDN) && address.getPartition().Equals(cgpnHuntMemberPartition))
				{
					return true;
				}
				// The agent scan runs only when cnc has hunt connections. Any agent connection
				// whose address equals the given address places it on this side.
				if (this.cnc.getHuntConnections() != null)
				{
					com.calranex.jtapi.extensions.CalranexHuntConnection calranexHuntConnection = this.Z(call);
					com.calranex.jtapi.extensions.CalranexConnection[] agentConnections = calranexHuntConnection.getAgentConnections();
					for (int i = 0; agentConnections != null && i < agentConnections.Length; i++)
					{
						if (address.Equals((object)agentConnections[i].getAddress()))
						{
							return true;
						}
					}
				}
			}
			else if (address.getName().Equals(callInfo.getCallingParty()) && this.getCallSelectStatus(address.getPartition(), callInfo.getCallingPartyPartition()))
			{
				return true;
			}
			if (callInfo.getCCNCallInfo().getCdpnPatternUsage() == 4)
			{
				string cdpnHuntMemberDN = callInfo.getCCNCallInfo().getCdpnHuntMemberDN();
				string cdpnHuntMemberPartition = callInfo.getCCNCallInfo().getCdpnHuntMemberPartition();
				if (cdpnHuntMemberDN != null && address.getName().Equals(cdpnHuntMemberDN) && address.getPartition().Equals(cdpnHuntMemberPartition))
				{
					return false;
				}
				if (this.cnc.getHuntConnections() != null)
				{
					com.calranex.jtapi.extensions.CalranexHuntConnection calranexHuntConnection = this.Z(call);
					com.calranex.jtapi.extensions.CalranexConnection[] agentConnections = calranexHuntConnection.getAgentConnections();
					for (int i = 0; agentConnections != null && i < agentConnections.Length; i++)
					{
						if (address.Equals((object)agentConnections[i].getAddress()))
						{
							return false;
						}
					}
				}
			}
			else if (address.getName().Equals(callInfo.getCalledParty()) && this.getCallSelectStatus(address.getPartition(), callInfo.getCalledPartyPartition()))
			{
				return false;
			}
			// An address matching neither side counts as called-side in states 2 and 3, and as
			// calling-side in every other state.
			if (call.getState() == 2 || call.getState() == 3)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Updates and returns the last-redirected address. When callInfo has no last-redirected
		/// party, the address already stored on cnc is returned unchanged, or null if there is
		/// none. Otherwise the party is resolved with type 0 and stored with its presentation
		/// flags. Party info is added only when an unmodified SIP URL is present.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private AddressImpl existing(JTAPICallInfo callInfo)
		{
			AddressImpl result = null;
			string lastRedirectedParty = callInfo.getLastRedirectedParty();
			bool lastRedirectingPartyPi = callInfo.getLastRedirectingPartyPi();
			bool lastRedirectingPartyNamePi = callInfo.getLastRedirectingPartyNamePi();
			if (lastRedirectedParty == null || lastRedirectedParty.Length == 0)
			{
				if (this.cnc.getLastRedirectedAddress() != null)
				{
					return (AddressImpl)this.cnc.getLastRedirectedAddress();
				}
			}
			if (lastRedirectedParty != null && lastRedirectedParty.Length > 0)
			{
				result = this.I(lastRedirectedParty, callInfo.getLastRedirectedPartyPartition(), 0, callInfo.getLastRedirectedPartyName());
				this.cnc.setLastRedirectedAddress(result, lastRedirectingPartyPi, lastRedirectingPartyNamePi);
				if (callInfo != null && callInfo.getCCNCallInfo() != null && callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo() != null && callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().unModifiedsipUrl != null)
				{
					CalranexUrlInfoImpl lastRedirectingPartyInfo = new CalranexUrlInfoImpl(callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().unModifiedsipUrl.host, callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().unModifiedsipUrl.user, callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().unModifiedsipUrl.port, callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().unModifiedsipUrl.transPortType, callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().unModifiedsipUrl.urlType);
					this.cnc.setLastRedirectingPartyInfo(new CalranexPartyInfoImpl(lastRedirectingPartyInfo, this.cnc.getLastRedirectedAddress(), callInfo.getCCNCallInfo().getLastRedirectedPartyName(), callInfo.getCCNCallInfo().getUnicodeUnModifiedLastRedirectedPartyDisplayName(), callInfo.getCCNCallInfo().getLastRedirectingPartyLocale(), callInfo.getCCNCallInfo().getLastRedirectingPartyPi(), callInfo.getCCNCallInfo().getLastRedirectingPartyNamePi(), callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().getVoiceMailBox(), callInfo.getCCNCallInfo().getlastRedirectingPartyDnInfo().getNumberType()));
				}
			}
			return result;
		}

		/// <summary>
		/// Applies a connection state: it first updates the address presentation from
		/// connectionMode, then appends an event to cnh only if setState returns true. The
		/// connection is returned as passed, including null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal javax.telephony.Connection charAt(com.calranex.cti.client.ICCNCall call, AddressImpl address, int connectionMode, int connectionState, int cause, int metaCode, ConnectionImpl connection, int reason)
		{
			if (connection != null)
			{
				connection.updateAddressPI(connectionMode);
				if (connection.setState(connectionState))
				{
					this.cnh.addElement(firstElement(connection, cause, metaCode, reason));
				}
			}
			return connection;
		}

		/// <summary>
		/// Returns Z(type) for a null or empty name. Otherwise it resolves the address through
		/// cnb.findAddress, and also registers any ExtraProviderAddress result with cnc through
		/// insertExternalAddress on every lookup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal AddressImpl I(string name, string partition, int type)
		{
			if (name == null || name.Length == 0)
			{
				return this.Z(type);
			}
			AddressImpl addressImpl = this.cnb.findAddress(name, partition, type);
			if (addressImpl is ExtraProviderAddress)
			{
				this.cnc.insertExternalAddress((ExtraProviderAddress)addressImpl);
			}
			return addressImpl;
		}

		/// <summary>
		/// Applies a call-control state. Nothing happens unless the connection is non-null and
		/// setCallControlState returns true. num starts at 1, which means an event from get(...) is
		/// appended to cnh. Only case 89 can clear it. Cases 81–87, 90 and 91 just emit the event.
		/// Case 88 first stores the called address name as the connection info. Afterwards, if cnc
		/// has no connections left, callStateChanged is sent with 34.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void clearPartyInfoWithNullCi(com.calranex.cti.client.ICCNCall call, javax.telephony.Address address, int callControlState, int cause, int metaCode, int subCause, ConnectionImpl connection, int reason)
		{
			int num = 1;
			if (connection != null && connection.setCallControlState(callControlState, subCause, call))
			{
				switch (callControlState)
				{
				case 81:
				case 82:
				case 83:
				case 84:
				case 85:
				case 86:
				case 87:
					break;
				case 91:
					break;
				case 88:
					if (this.cnc.getCalledAddress() != null)
					{
						connection.setInfo(this.cnc.getCalledAddress().getName());
					}
					break;
				case 90:
					break;
				case 89:
					// getCallControlState() is read after the state was set above, so this tests
					// the connection's state after the change.
					if (connection.getCallControlState() == 80)
					{
						num = 0;
					}
					// An external connection is removed from cnf, and, when callState accepts its
					// address name, from the conference chain of the call's local bridge, with a
					// chain-removed event. If no chain is found, only a debug trace is written.
					if (connection.isExternal())
					{
						this.cnf.remove(connection);
						CalranexConferenceChainImpl calranexConferenceChainImpl = null;
						if (this.callState(connection.getAddress().getName()))
						{
							CallImpl callImpl = (CallImpl)connection.getCall();
							ConferenceBridgeID localConferenceBridgeId = callImpl.getLocalConferenceBridgeId();
							if (localConferenceBridgeId != null)
							{
								calranexConferenceChainImpl = this.cnb.Get_conferenceChainFactory().getConferenceChain(localConferenceBridgeId);
							}
							if (calranexConferenceChainImpl != null)
							{
								calranexConferenceChainImpl.removeConnection(connection);
								this.cnh.addElement(new CalranexConferenceChainRemovedEvImpl(calranexConferenceChainImpl, connection, cause, metaCode));
							}
							else if (this.cnb.jtapiDebugTraceEnabled())
							{
								this.cnb.jtapiDebugTrace(new java.lang.StringBuffer().append("{CCNCall=").append(call).append(", Connection=").append(connection).append("} ERROR: Cannot remove connection. Conference Chain on ")
									.append(connection.getAddress().getName())
									.append(" is null?!")
									.toString());
							}
						}
					}
					else if (this.cnc.getConnection((AddressImpl)address) == null)
					{
						this.cne.remove(address);
					}
					else
					{
						num = 0;
					}
					break;
				}
				if (num != 0)
				{
					this.cnh.addElement(this.get(connection, cause, metaCode, subCause, reason));
				}
				if (this.cnc.getConnections() == null)
				{
					this.callStateChanged(this.cnc, 34, cause, metaCode, reason);
				}
			}
		}

		/// <summary>
		/// Applies a terminal connection state. A missing terminal connection is first created
		/// through callStateCause. An event is appended only when setState returns true. The result
		/// may still be null, in which case nothing is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TerminalConnectionImpl clearWaitingSemaphores(AddressImpl address, com.calranex.cti.client.ICCNCall call, int terminalConnectionState, int cause, int metaCode, ConnectionImpl connection, TerminalConnectionImpl terminalConnection, int reason)
		{
			if (terminalConnection == null)
			{
				terminalConnection = this.callStateCause(call, cause, metaCode, address, connection, reason);
			}
			if (terminalConnection != null && terminalConnection.setState(terminalConnectionState, call))
			{
				this.cnh.addElement(this.getAddress(terminalConnection, cause, metaCode, reason));
			}
			return terminalConnection;
		}

		/// <summary>
		/// Applies a terminal connection call-control state, creating the terminal connection
		/// through callStateCause when none is given. The event is appended only when
		/// setCallControlState returns true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TerminalConnectionImpl contains(AddressImpl address, com.calranex.cti.client.ICCNCall call, int callControlState, int cause, int metaCode, int subCause, ConnectionImpl connection, TerminalConnectionImpl terminalConnection, int reason)
		{
			if (terminalConnection == null)
			{
				terminalConnection = this.callStateCause(call, cause, metaCode, address, connection, reason);
			}
			if (terminalConnection != null)
			{
				// This check reads the state before the change. Going from 99 to 98 rewrites
				// subCause to 214 unless it is 212 or 207; for example, a subCause of 0 becomes
				// 214.
				if (terminalConnection.getCallControlState() == 99 && callControlState == 98 && subCause != 212 && subCause != 207)
				{
					subCause = 214;
				}
				if (terminalConnection.setCallControlState(callControlState, call))
				{
					if (terminalConnection.getCallControlState() == 102)
					{
						// On reaching 102, the cng entry keyed by device name followed by address
						// name is removed; for example, device "D1" with address "1000" gives the
						// key "D11000".
						this.cng.remove(new java.lang.StringBuffer().append(call.getDeviceName()).append(address.getName()).toString());
					}
					this.cnh.addElement(this.getAgentConnections(terminalConnection, cause, metaCode, subCause, reason));
				}
			}
			return terminalConnection;
		}

		/// <summary>
		/// Applies an external call state to connections. When cnf is empty, the method returns at
		/// once with no effect. When address is given, only that address and the connection from
		/// addElement(address) are handled, and the loop ends after one pass. Otherwise each
		/// connection key of cnf is visited in turn. Each connection gets the call leg attached,
		/// then one or two state changes, then a recheck through getCallCtlCause.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void addConnection(AddressImpl address, int connectionMode, com.calranex.cti.client.ICCNCall call, int state, int cause, int metaCode, int subCause, int reason)
		{
			if (this.cnf.isEmpty())
			{
				return;
			}
			this.TYPE();
			if (this.cnb.ctiDebugTraceEnabled())
			{
				this.cnb.ctiDebugTrace(new java.lang.StringBuffer().append("{ALL EXTERNAL ADDRESSES|Call:").append(this.cnc)
					.append("} ExternalCallStateChanged [ state=")
					.append(com.calranex.cti.client.CTITrace.callState(state))
					.append(" cause=")
					.append(cause)
					.append(" processEvent=")
					.append(" reason =")
					.append(reason)
					.append(" ]")
					.toString());
			}
			Event stateEvent = EventList.getEvent(state);
			// The state must map to a registered Event; the postcondition reports the case where
			// it does not.
			Assert.postCondition(this.cnc.getCallID(), stateEvent != null, "event != null", this.cnb);
			java.util.Enumeration keys = this.cnf.keys();
			while (keys.hasMoreElements())
			{
				AddressImpl addressImpl;
				ConnectionImpl connectionImpl;
				if (address != null)
				{
					connectionImpl = this.addElement(address);
					addressImpl = address;
				}
				else
				{
					connectionImpl = (ConnectionImpl)keys.nextElement();
					addressImpl = (AddressImpl)connectionImpl.getAddress();
				}
				if (connectionImpl != null)
				{
					connectionImpl.addCCNCall(call);
				}
				// The address named "ConferenceBridge" is skipped before any state change, and
				// getCallCtlCause is not run for it.
				if (addressImpl.getName().Equals("ConferenceBridge"))
				{
					continue;
				}
				switch (state)
				{
				case 2:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_OFFERING for ").append(addressImpl.toPrintString())
							.toString());
					}
					// In the case traced as STATE_OFFERING, address types 5, 1, 4 and 6 get 49 and
					// 81, and type 2 gets 51 and 86. Any other type is left unchanged.
					if (addressImpl.getType() == 5 || addressImpl.getType() == 1 || addressImpl.getType() == 4 || addressImpl.getType() == 6)
					{
						this.charAt(call, addressImpl, connectionMode, 49, cause, metaCode, connectionImpl, reason);
						this.clearPartyInfoWithNullCi(call, addressImpl, 81, cause, metaCode, subCause, connectionImpl, reason);
					}
					else if (2 == addressImpl.getType())
					{
						this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
						this.clearPartyInfoWithNullCi(call, addressImpl, 86, cause, metaCode, subCause, connectionImpl, reason);
					}
					break;
				case 3:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_ACCEPTED for ").append(addressImpl.toPrintString())
							.toString());
					}
					// In the accepted case, type 4 is not in the first group, unlike the offering
					// case. Type 2 gets two call-control steps, 86 and then 87, and the order
					// matters because each step goes through setCallControlState.
					if (addressImpl.getType() == 5 || addressImpl.getType() == 1 || addressImpl.getType() == 6)
					{
						this.charAt(call, addressImpl, connectionMode, 50, cause, metaCode, connectionImpl, reason);
						this.clearPartyInfoWithNullCi(call, addressImpl, 83, cause, metaCode, subCause, connectionImpl, reason);
					}
					else if (2 == addressImpl.getType())
					{
						this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
						this.clearPartyInfoWithNullCi(call, addressImpl, 86, cause, metaCode, subCause, connectionImpl, reason);
						this.clearPartyInfoWithNullCi(call, addressImpl, 87, cause, metaCode, subCause, connectionImpl, reason);
					}
					break;
				case 6:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_RINGBACK for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 88, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 8:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_CONNECTED for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 88, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 20:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_QUEUED for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 49, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 82, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 1:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_IDLE for ").append(addressImpl.toPrintString())
							.toString());
					}
					// Idle applies 52 and 89, and 89 is where clearPartyInfoWithNullCi removes
					// external connections. It also sets cni to 131.
					this.charAt(call, addressImpl, connectionMode, 52, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 89, cause, metaCode, subCause, connectionImpl, reason);
					this.cni = 131;
					break;
				// State 7, state 0 and any unlisted state change nothing here, but the call leg is
				// still attached and getCallCtlCause still runs.
				case 7:
					break;
				case 14:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_DISCONNECTED for ").append(addressImpl.toPrintString())
							.append(" Cause: ")
							.append(JTAPIDecoder.getCallCtlCause(cause))
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 53, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 90, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 9:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_PROCEEDING for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 88, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 17:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_PRORESSING for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 86, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 15:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_WAITING for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 54, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 91, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 18:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_WHISPER for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 88, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 10:
					if (this.cnb.jtapiImplDebugTraceEnabled())
					{
						this.cnb.jtapiImplDebugTrace(new java.lang.StringBuffer().append("{").append(this.cnc).append("} Handling External STATE_ONHOLD for ").append(addressImpl.toPrintString())
							.toString());
					}
					this.charAt(call, addressImpl, connectionMode, 51, cause, metaCode, connectionImpl, reason);
					this.clearPartyInfoWithNullCi(call, addressImpl, 88, cause, metaCode, subCause, connectionImpl, reason);
					break;
				case 0:
					break;
				}
				// For cause 110, TYPE() runs once after the loop instead of once for each address.
				if (cause != 110)
				{
					this.TYPE();
				}
				this.getCallCtlCause();
				if (address != null)
				{
					break;
				}
			}
			if (cause == 110)
			{
				this.TYPE();
			}
		}

		/// <summary>
		/// Applies the state held in cns to each address in cnr, one address per addConnection call
		/// with connectionMode 1. Passing the address makes addConnection handle only that address.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private void getCalledPartyName(com.calranex.cti.client.ICCNCall call, int cause, int metaCode, int subCause, int reason)
		{
			// cns is read at the same index as cnr, so it must be at least as long. Addresses for
			// which isPartyInfoUpdatable() is true are skipped.
			if (this.cnr != null && this.cns != null && this.cnr.Length != 0 && this.cnr.Length > 0)
			{
				for (int i = 0; i < this.cnr.Length; i++)
				{
					AddressImpl addressImpl = this.cnr[i];
					if (addressImpl != null && !addressImpl.isPartyInfoUpdatable())
					{
						this.addConnection(addressImpl, 1, call, this.cns[i], cause, metaCode, subCause, reason);
					}
				}
			}
		}

		/// <summary>
		/// Decides whether two partitions match, treating an empty string as null. Both null or
		/// empty gives true; for example, "" with null matches. Equal non-empty strings match, such
		/// as "P1" with "P1". One empty and one set, such as "P1" with null, gives false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool getCallSelectStatus(string partition, string otherPartition)
		{
			if (partition != null && partition.Length == 0)
			{
				partition = null;
			}
			if (otherPartition != null && otherPartition.Length == 0)
			{
				otherPartition = null;
			}
			if (partition != null && otherPartition != null && partition.Equals(otherPartition))
			{
				return true;
			}
			if (partition == null && otherPartition == null)
			{
				return true;
			}
			return false;
		}
	}
}
