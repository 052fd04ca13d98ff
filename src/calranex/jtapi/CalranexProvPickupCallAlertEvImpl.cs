/*
 * Builds a provider pickup-alert event from raw call-control data. The constructor wraps the
 * pickup group DN and partition in a CalranexPickupGroupImpl. It resolves the global call ID
 * through the provider's call factory. For each of the calling and called parties, it turns the
 * protocol DN info into URL info, an address and a CalranexPartyInfoImpl. The getters then return
 * these built objects, and the raw arguments are not kept.
 */
using com.calranex.cti.client;
using com.calranex.cti.protocol;
using com.calranex.jtapi.extensions;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.telephony;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexProvPickupCallAlertEv" })]
	[SourceFile("CTQF")]
	public class CalranexProvPickupCallAlertEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexProvPickupCallAlertEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// Each of these fields is set once in the constructor, in the order it is declared.
		internal com.calranex.jtapi.extensions.CalranexPickupGroup pickupGroup;

		internal com.calranex.jtapi.extensions.CalranexCallID callID;

		internal com.calranex.jtapi.extensions.CalranexPartyInfo callingPartyInfo;

		internal com.calranex.jtapi.extensions.CalranexPartyInfo calledPartyInfo;

		// Stored for the event, and also used as the address type of the fallback calling address.
		internal int addressType;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cql()
		{
		}

		// Every DN info argument and its sipUrl are dereferenced without a check, so a null one
		// throws before the event exists.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexProvPickupCallAlertEvImpl(ProviderImpl providerImpl, string pickupGroupDN, string pickupGroupPartition, CCNGlobalCallID globalCallID, string callingAddressDN, string callingText, string callingDisplayName, UnicodeString callingUnicodeDisplayName, bool callingAddressPI, bool callingDisplayNamePI, int callingLocale, CCNPartyDnInfo callingPartyDnInfo, string calledAddressDN, string calledText, string calledDisplayName, UnicodeString calledUnicodeDisplayName, bool calledAddressPI, bool calledDisplayNamePI, int calledLocale, CCNPartyDnInfo calledPartyDnInfo, int addressType) : base("CalranexProvPickupCallAlertEv", providerImpl)
		{
			this.pickupGroup = new CalranexPickupGroupImpl(pickupGroupDN, pickupGroupPartition);
			// The call ID pairs the global ID with whatever call the provider's factory returns
			// for it.
			this.callID = new CallIDImpl(globalCallID, providerImpl.Get_callFactory().findCall(globalCallID));
			this.addressType = addressType;
			CalranexUrlInfoImpl callingUrlInfo = new CalranexUrlInfoImpl(callingPartyDnInfo.sipUrl.host, callingPartyDnInfo.sipUrl.user, callingPartyDnInfo.sipUrl.port, callingPartyDnInfo.sipUrl.transPortType, callingPartyDnInfo.sipUrl.urlType);
			Address callingAddress;
			// The provider is asked for a known address in the party's partition. If it rejects
			// the DN with InvalidArgumentException, an ExtraProviderAddress is built instead, so
			// party info always gets an address object.
			try
			{
				callingAddress = providerImpl.getAddress(callingAddressDN, callingPartyDnInfo.partition);
			}
			catch (InvalidArgumentException)
			{
				// The fallback for the calling party uses the event's addressType.
				callingAddress = new ExtraProviderAddress(callingAddressDN, providerImpl, addressType, callingPartyDnInfo.partition);
			}
			// The unicode name's text is read directly; a null value throws.
			this.callingPartyInfo = new CalranexPartyInfoImpl(callingUrlInfo, callingAddress, callingDisplayName, callingUnicodeDisplayName.unicodedisplayName, callingLocale, callingAddressPI, callingDisplayNamePI, callingPartyDnInfo.getVoiceMailBox(), callingPartyDnInfo.getNumberType());
			Address calledAddress;
			try
			{
				calledAddress = providerImpl.getAddress(calledAddressDN, calledPartyDnInfo.partition);
			}
			catch (InvalidArgumentException)
			{
				// The fallback for the called party passes the literal 1 as its type instead of
				// addressType.
				calledAddress = new ExtraProviderAddress(calledAddressDN, providerImpl, 1, calledPartyDnInfo.partition);
			}
			CalranexUrlInfoImpl calledUrlInfo = new CalranexUrlInfoImpl(calledPartyDnInfo.sipUrl.host, calledPartyDnInfo.sipUrl.user, calledPartyDnInfo.sipUrl.port, calledPartyDnInfo.sipUrl.transPortType, calledPartyDnInfo.sipUrl.urlType);
			// Both party infos use the nine-argument constructor, so their bridge participant ID
			// stays null.
			this.calledPartyInfo = new CalranexPartyInfoImpl(calledUrlInfo, calledAddress, calledDisplayName, calledUnicodeDisplayName.unicodedisplayName, calledLocale, calledAddressPI, calledDisplayNamePI, calledPartyDnInfo.getVoiceMailBox(), calledPartyDnInfo.getNumberType());
		}

		// Returns a fixed ID, sealed against overriding.
		public sealed override int getID()
		{
			return 1073754131;
		}

		public com.calranex.jtapi.extensions.CalranexCallID getCalranexCallID()
		{
			return this.callID;
		}

		public com.calranex.jtapi.extensions.CalranexPickupGroup getPickupGroup()
		{
			return this.pickupGroup;
		}

		public com.calranex.jtapi.extensions.CalranexPartyInfo getCalledPartyInfo()
		{
			return this.calledPartyInfo;
		}

		public com.calranex.jtapi.extensions.CalranexPartyInfo getCallingPartyInfo()
		{
			return this.callingPartyInfo;
		}

		[HideFromJava]
		static CalranexProvPickupCallAlertEvImpl()
		{
			ProvEvImpl.cvt();
		}
	}
}
