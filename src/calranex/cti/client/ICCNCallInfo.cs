/*
 * Read-only view of one call's details: every member takes no arguments and returns a value. The
 * values cover party numbers and names, per-party bool flags, locales, addresses, hunt-member data
 * and routing data. getCall returns an ICCNCall, and ICCNCall's getInfo and getCallInfo return
 * this type, so each side can reach the other.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface ICCNCallInfo
	{
		/// <summary>
		/// Parties have both a plain getter and an UnModified getter, such as getCallingParty
		/// beside getUnModifiedCallingParty, so callers must choose which form they read.
		/// </summary>
		string getUnModifiedCallingParty();
		string getUnModifiedCalledParty();
		string getUnModifiedOriginalCalledParty();
		string getUnModifiedLastRedirectedParty();
		string getCallingParty();
		string getCallingPartyName();
		string getCalledParty();
		string getCalledPartyName();
		string getOriginalParty();
		string getOriginalPartyName();
		string getLastRedirectedParty();
		string getLastRedirectedPartyName();
		int getOrigin();
		int getReason();
		int getActiveTone();
		string getDeviceName();
		bool isRemoteInUse();
		bool isPrivacyOn();
		int getCallSelectStatus();
		/// <summary>
		/// The Pi getters come in pairs, one for the number and one for the name, for each of the
		/// calling, called, original called and last redirecting parties.
		/// </summary>
		bool getCallingPartyPi();
		bool getCallingPartyNamePi();
		bool getCalledPartyPi();
		bool getCalledPartyNamePi();
		bool getOriginalCalledPartyPi();
		bool getOriginalCalledPartyNamePi();
		bool getLastRedirectingPartyPi();
		bool getLastRedirectingPartyNamePi();
		string getUnicodeUnModifiedCallingPartyDisplayName();
		int getCallingPartyLocale();
		string getUnicodeUnModifiedCalledPartyDisplayName();
		int getCalledPartyLocale();
		/// <summary>
		/// IPv4 and IPv6 addresses of the calling party come from separate getters, both typed as
		/// java.net.InetAddress.
		/// </summary>
		global::java.net.InetAddress getCallingPartyIpAddr();
		global::java.net.InetAddress getCallingPartyIpAddr_v6();
		string getFarEndLineIdDN();
		string getFarEndLineIdPartition();
		string getGlobalizedCallingParty();
		global::com.calranex.cti.client.CCNPartyDnInfo getCalledPartyDnInfo();
		global::com.calranex.cti.client.CCNPartyDnInfo getCallingPartyDnInfo();
		global::com.calranex.cti.client.CCNPartyDnInfo getfwdDestinationPartyDnInfo();
		bool getCallPresentable();
		int getFeaturePriority();
		string getUniqueID();
		string getCgpnHuntMemberDN();
		string getCgpnHuntMemberPartition();
		string getCdpnHuntMemberDN();
		string getCdpnHuntMemberPartition();
		int getCgpnPatternUsage();
		int getCdpnPatternUsage();
		global::com.calranex.cti.client.ICCNCall getCall();
		string getCallingPartyDeviceName();
		string getPrefixCode();
		string getUnicodeUnModifiedOriginalCalledPartyDisplayName();
		string getUnicodeUnModifiedLastRedirectedPartyDisplayName();
		int getOriginalCalledPartyLocale();
		int getLastRedirectingPartyLocale();
		global::com.calranex.cti.client.CCNPartyDnInfo getOriginalCalledPartyDnInfo();
		global::com.calranex.cti.client.CCNPartyDnInfo getlastRedirectingPartyDnInfo();
		bool consultSetupbyRollover();
		bool isRolloverCall();
		string getRoutedDn();
		string getRoutedPartiton();
		int getHuntListCallDispositionType();
		bool isCallClearedByHuntList();
	}
}
