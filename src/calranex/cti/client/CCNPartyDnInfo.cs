/*
 * Holds a party's directory details: current and unmodified SIP URLs, partition, voice mailbox and
 * number type. Besides a direct constructor, two constructors copy from protocol message forms and
 * build fresh CCNSipUrl objects from their fields. A null source leaves every field at its
 * default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public sealed class CCNPartyDnInfo : java.lang.Object
	{
		public CCNSipUrl sipUrl;

		public CCNSipUrl unModifiedsipUrl;

		public string partition;

		internal string voiceMailbox;

		internal int numberType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNPartyDnInfo()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNPartyDnInfo(CCNSipUrl ccnsu1, CCNSipUrl ccnsu2, string str1, string str2, int i)
		{
			sipUrl = ccnsu1;
			unModifiedsipUrl = ccnsu2;
			partition = str1;
			voiceMailbox = str2;
			numberType = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNPartyDnInfo(com.calranex.cti.protocol.PartyDNInfo pdni)
		{
			if (pdni != null)
			{
				// Precondition: both nested URLs in pdni must be non-null, because their fields
				// are read directly.
				sipUrl = new CCNSipUrl(pdni.sipUrl.user, pdni.sipUrl.host, pdni.sipUrl.port, pdni.sipUrl.transportTye, pdni.sipUrl.urlType);
				unModifiedsipUrl = new CCNSipUrl(pdni.unModifiedsipUrl.user, pdni.unModifiedsipUrl.host, pdni.unModifiedsipUrl.port, pdni.unModifiedsipUrl.transportTye, pdni.unModifiedsipUrl.urlType);
				partition = pdni.partition;
				voiceMailbox = pdni.voiceMailbox;
				numberType = pdni.numberType;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNPartyDnInfo(com.calranex.cti.protocol.PartyDNInfo_V2 pdniv)
		{
			if (pdniv != null)
			{
				sipUrl = new CCNSipUrl(pdniv.sipUrl.user, pdniv.sipUrl.host, pdniv.sipUrl.port, pdniv.sipUrl.transportTye, pdniv.sipUrl.urlType);
				// This form fills the unmodified URL from the same sipUrl source. Both URLs
				// therefore hold equal values but are separate objects.
				unModifiedsipUrl = new CCNSipUrl(pdniv.sipUrl.user, pdniv.sipUrl.host, pdniv.sipUrl.port, pdniv.sipUrl.transportTye, pdniv.sipUrl.urlType);
				partition = pdniv.partition;
				voiceMailbox = pdniv.voiceMailbox;
				numberType = pdniv.numberType;
			}
		}

		public string getVoiceMailBox()
		{
			return voiceMailbox;
		}

		public string getPartition()
		{
			return partition;
		}

		public int getNumberType()
		{
			return numberType;
		}
	}
}
