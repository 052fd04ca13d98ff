/*
 * Holds one party's details: URL info, address, display names, locale, two PI flags, voice
 * mailbox, number type and a bridge participant ID. It can be built from single values or copied
 * from another instance. equals and hashCode compare every field except the bridge participant ID,
 * so copies match no matter what bridge ID they hold. Apart from that ID, which has a setter, the
 * fields change only through direct internal access.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexPartyInfo" })]
	[SourceFile("CTQF")]
	public class CalranexPartyInfoImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexPartyInfo
	{
		// The fields are internal and not final. Only bridgeParticipantID has a public setter, but
		// code in this assembly can write any of them.
		internal com.calranex.jtapi.extensions.CalranexUrlInfo urlInfo;

		internal javax.telephony.Address address;

		internal string displayName;

		internal string unicodeDisplayName;

		internal int locale;

		internal bool addressPI;

		internal bool displayNamePI;

		internal string voiceMailbox;

		internal int numberType;

		// This is the only field that equals and hashCode ignore, and the only one with a public
		// setter.
		internal string bridgeParticipantID;

		// Copies the fields of another party info. If cpi is null, every field keeps its default:
		// null references, 0 ints and false flags.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexPartyInfoImpl(com.calranex.jtapi.extensions.CalranexPartyInfo cpi) : base()
		{
			if (cpi != null)
			{
				this.urlInfo = cpi.getUrlInfo();
				this.address = cpi.getAddress();
				this.displayName = cpi.getDisplayName();
				this.unicodeDisplayName = cpi.getUnicodeDisplayName();
				this.locale = cpi.getlocale();
				this.addressPI = cpi.getAddressPI();
				this.displayNamePI = cpi.getDisplayNamePI();
				this.voiceMailbox = cpi.getVoiceMailbox();
				this.numberType = cpi.getNumberType();
				// To read the bridge ID, cpi is cast to CalranexPartyInfoImpl, so any other
				// implementation of the interface makes the cast throw. The other fields come from
				// interface getters.
				this.bridgeParticipantID = ((CalranexPartyInfoImpl)(object)cpi).getBridgeParticipantID();
			}
		}

		// The full constructor stores all ten values as given, with no checks. It matches the
		// nine-argument form below, plus str4 as the bridge participant ID.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexPartyInfoImpl(com.calranex.jtapi.extensions.CalranexUrlInfo cui, javax.telephony.Address a, string str1, string str2, int i1, bool b1, bool b2, string str3, int i2, string str4) : base()
		{
			this.urlInfo = cui;
			this.address = a;
			this.displayName = str1;
			this.unicodeDisplayName = str2;
			this.locale = i1;
			this.addressPI = b1;
			this.displayNamePI = b2;
			this.voiceMailbox = str3;
			this.numberType = i2;
			this.bridgeParticipantID = str4;
		}

		// Same as the ten-argument constructor, except that the bridge participant ID is left
		// unset.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexPartyInfoImpl(com.calranex.jtapi.extensions.CalranexUrlInfo cui, javax.telephony.Address a, string str1, string str2, int i1, bool b1, bool b2, string str3, int i2) : base()
		{
			this.urlInfo = cui;
			this.address = a;
			this.displayName = str1;
			this.unicodeDisplayName = str2;
			this.locale = i1;
			this.addressPI = b1;
			this.displayNamePI = b2;
			this.voiceMailbox = str3;
			this.numberType = i2;
			this.bridgeParticipantID = null;
		}

		public void setBridgeParticipantID(string str)
		{
			this.bridgeParticipantID = str;
		}

		public string getBridgeParticipantID()
		{
			return this.bridgeParticipantID;
		}

		public com.calranex.jtapi.extensions.CalranexUrlInfo getUrlInfo()
		{
			return this.urlInfo;
		}

		public javax.telephony.Address getAddress()
		{
			return this.address;
		}

		public int getlocale()
		{
			return this.locale;
		}

		public string getDisplayName()
		{
			return this.displayName;
		}

		public string getUnicodeDisplayName()
		{
			return this.unicodeDisplayName;
		}

		public bool getAddressPI()
		{
			return this.addressPI;
		}

		public bool getDisplayNamePI()
		{
			return this.displayNamePI;
		}

		public string getVoiceMailbox()
		{
			return this.voiceMailbox;
		}

		public int getNumberType()
		{
			return this.numberType;
		}

		// Accepts any CalranexPartyInfo implementation, not just this class, and compares it
		// through its getters. Anything else, including null, returns false.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override bool equals(object obj)
		{
			if (obj is com.calranex.jtapi.extensions.CalranexPartyInfo)
			{
				com.calranex.jtapi.extensions.CalranexPartyInfo other = (com.calranex.jtapi.extensions.CalranexPartyInfo)obj;
				// Each reference field is compared null-safely: two nulls match, and otherwise the
				// field's own equals decides. The ints and flags are compared directly. The bridge
				// participant ID is not compared.
				return (this.urlInfo == null ? other.getUrlInfo() == null : java.lang.Object.instancehelper_equals(this.urlInfo, (object)other.getUrlInfo()))
					&& this.addressPI == other.getAddressPI()
					&& this.displayNamePI == other.getDisplayNamePI()
					&& (this.address == null ? other.getAddress() == null : java.lang.Object.instancehelper_equals(this.address, (object)other.getAddress()))
					&& (this.displayName == null ? other.getDisplayName() == null : java.lang.String.instancehelper_equals(this.displayName, (object)other.getDisplayName()))
					&& this.locale == other.getlocale()
					&& this.numberType == other.getNumberType()
					&& (this.unicodeDisplayName == null ? other.getUnicodeDisplayName() == null : java.lang.String.instancehelper_equals(this.unicodeDisplayName, (object)other.getUnicodeDisplayName()))
					&& (this.voiceMailbox == null ? other.getVoiceMailbox() == null : java.lang.String.instancehelper_equals(this.voiceMailbox, (object)other.getVoiceMailbox()));
			}
			return false;
		}

		// Builds the fields into one pipe-separated string and returns that string's Java hash.
		// Two equal objects therefore give equal hashes whenever their parts render the same text.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			// When urlInfo is null, its part is omitted entirely. Host and port are appended with
			// no separator between them.
			if (this.urlInfo != null)
			{
				buffer.append(this.urlInfo.getHost());
				buffer.append(this.urlInfo.getPort());
				buffer.append("|");
				buffer.append(this.urlInfo.getTransportType());
				buffer.append("|");
				buffer.append(this.urlInfo.getUrlType());
				buffer.append("|");
				buffer.append(this.urlInfo.getUser());
			}
			// Java's StringBuffer appends a null string as the text "null". For example, with
			// everything null or zero, the buffer becomes "|false|false|null|null|0|0|null|null".
			buffer.append("|");
			buffer.append(this.addressPI);
			buffer.append("|");
			buffer.append(this.displayNamePI);
			buffer.append("|");
			// The URL info or address may be null, since the copy constructor can leave them null.
			buffer.append(this.address == null ? null : this.address.getName());
			buffer.append("|");
			buffer.append(this.displayName);
			buffer.append("|");
			buffer.append(this.locale);
			buffer.append("|");
			buffer.append(this.numberType);
			buffer.append("|");
			buffer.append(this.unicodeDisplayName);
			buffer.append("|");
			buffer.append(this.voiceMailbox);
			return java.lang.String.instancehelper_hashCode(buffer.toString());
		}
	}
}
