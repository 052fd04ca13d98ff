/*
 * Describes one call participant: numbers, display names, presentation flags, endpoint type and
 * state, locale, party DN details, call leg ID, partition, and hunt member and bridge data.
 * Equality checks identity-related fields in stages and returns false at the first failing stage.
 * The hash draws on a subset of those fields, so equal objects hash alike.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public sealed class CCNParticipantInfo : java.lang.Object
	{
		public string number;

		public string unModifiedNumber;

		public string name;

		public bool numberPI;

		public bool namePI;

		public int endpointType;

		public int state;

		public string unicodeUnModifiedNumberDisplayName;

		public int locale;

		public CCNPartyDnInfo partyDnInfo;

		public CCNCallID callId;

		public string partition;

		public string huntMemberDN;

		public string huntMemberPartition;

		public string bridgeParticipantID;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNParticipantInfo(string str1, string str2, string str3, int i1, int i2, bool b1, bool b2, string str4, int i3, string str5, CCNPartyDnInfo ccnpdi, CCNCallID ccncid, string str6, string str7, string str8)
		{
			number = str1;
			unModifiedNumber = str2;
			name = str3;
			endpointType = i1;
			state = i2;
			numberPI = b1;
			namePI = b2;
			unicodeUnModifiedNumberDisplayName = str4;
			locale = i3;
			partition = str5;
			partyDnInfo = ccnpdi;
			callId = ccncid;
			huntMemberDN = str6;
			huntMemberPartition = str7;
			bridgeParticipantID = str8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed bool equals(object obj)
		{
			bool matches;
			if (obj != null && obj is CCNParticipantInfo)
			{
				CCNParticipantInfo other = (CCNParticipantInfo)obj;
				// The first stage compares the unmodified number, name and partition; each is
				// equal when both are null or both hold the same text. number, state, locale, the
				// unicode display name and bridgeParticipantID never enter equality.
				matches = ((unModifiedNumber != null) ? java.lang.String.instancehelper_equals(unModifiedNumber, other.unModifiedNumber) : (other.unModifiedNumber == null)) & ((name != null) ? java.lang.String.instancehelper_equals(name, other.name) : (other.name == null)) & ((partition != null) ? java.lang.String.instancehelper_equals(partition, other.partition) : (other.partition == null));
				if (matches)
				{
					// Party DN info is compared with its own equals, or both sides must be null.
					matches = (partyDnInfo != null && java.lang.Object.instancehelper_equals(partyDnInfo, other.partyDnInfo)) || (partyDnInfo == null && other.partyDnInfo == null);
					// Call leg IDs go through CCNCallID.equals, which compares manager and leg ID,
					// or both sides must be null.
					if (matches && ((callId != null && callId.equals(other.callId)) || (callId == null && other.callId == null)))
					{
						matches = ((huntMemberDN != null) ? java.lang.String.instancehelper_equals(huntMemberDN, other.huntMemberDN) : (other.huntMemberDN == null)) & ((huntMemberPartition != null) ? java.lang.String.instancehelper_equals(huntMemberPartition, other.huntMemberPartition) : (other.huntMemberPartition == null));
						if (matches)
						{
							// In the last stage, the endpoint type and both presentation flags
							// must match.
							return endpointType == other.endpointType && numberPI == other.numberPI && namePI == other.namePI;
						}
					}
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// Joins the unmodified number, partition and endpoint type with "::". StringBuffer
			// appends a null string as "null", so number 100, a null partition and type 2 give
			// "100::null::2".
			string text = new java.lang.StringBuffer().append(unModifiedNumber).append("::").append(partition).append("::")
				.append(endpointType)
				.toString();
			return java.lang.String.instancehelper_hashCode(text);
		}
	}
}
