/*
 * Holds one call participant's identity and state as public fields set by a single constructor,
 * and defines equality over a subset of them. equals checks the fields in a fixed cascade and
 * stops at the first mismatch: number with partition, then name, party DN info, call ID, hunt
 * member DN and partition, and finally endpoint type and both PI flags. hashCode reads only
 * number, so any two equal instances share a hash.
 */
using System;
using System.Runtime.CompilerServices;
using com.calranex.cti.client;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class JTAPICCNParticipantInfo : java.lang.Object
	{
		public string modifiedNumber;
		public string number;
		public string name;
		public bool numberPI;
		public bool namePI;
		public int endpointType;
		public int state;
		public string partition;
		internal string I;
		internal int Z;
		public CCNPartyDnInfo partyDnInfo;
		public CCNCallID callId;
		public string huntMemberDn;
		public string huntMemberPartition;
		public string bridgeParticipantID;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JTAPICCNParticipantInfo(string str1, string str2, string str3, bool b1, bool b2, int i1, int i2, string str4, string str5, int i3, CCNPartyDnInfo ccnpdi, CCNCallID ccncid, string str6, string str7, string str8)
		{
			modifiedNumber = str1;
			number = str2;
			name = str3;
			numberPI = b1;
			namePI = b2;
			endpointType = i1;
			state = i2;
			partition = str4;
			I = str5;
			Z = i3;
			partyDnInfo = ccnpdi;
			callId = ccncid;
			huntMemberDn = str6;
			huntMemberPartition = str7;
			bridgeParticipantID = str8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object obj)
		{
			if (obj != null && obj is JTAPICCNParticipantInfo)
			{
				JTAPICCNParticipantInfo other = (JTAPICCNParticipantInfo)obj;
				// When number is null, the other's number must also be null and partition is not
				// compared. When it is set, number and partition must both match, so "1000" in
				// partition "A" differs from "1000" in partition "B".
				int numberMatches = number != null ? (!java.lang.String.instancehelper_equals(number, (object)other.number) || !java.lang.String.instancehelper_equals(partition, (object)other.partition) ? 0 : 1) : (other.number != null ? 0 : 1);
				if (numberMatches != 0)
				{
					int nameMatches = ((name != null) ? java.lang.String.instancehelper_equals(name, (object)other.name) : (other.name == null && true)) ? 1 : 0;
					if (nameMatches != 0)
					{
						int dnInfoMatches = ((partyDnInfo != null) ? java.lang.Object.instancehelper_equals((object)partyDnInfo, (object)other.partyDnInfo) : ((object)other.partyDnInfo == null && true)) ? 1 : 0;
						int callIdMatches = ((callId != null) ? callId.equals((object)other.callId) : ((object)other.callId == null && true)) ? 1 : 0;
						if (dnInfoMatches != 0 && callIdMatches != 0)
						{
							int huntMatches = ((huntMemberDn != null) ? java.lang.String.instancehelper_equals(huntMemberDn, (object)other.huntMemberDn) : (other.huntMemberDn == null && true)) ? 1 : 0;
							huntMatches &= ((huntMemberPartition != null) ? java.lang.String.instancehelper_equals(huntMemberPartition, (object)other.huntMemberPartition) : (other.huntMemberPartition == null && true)) ? 1 : 0;
							if (huntMatches != 0)
							{
								// modifiedNumber, state and bridgeParticipantID take no part in
								// equality. Two snapshots that differ only in state therefore
								// compare equal.
								return (endpointType != other.endpointType || numberPI != other.numberPI || namePI != other.namePI ? 0 : 1) != 0;
							}
						}
					}
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// A null number hashes to 1, which still agrees with equals because two equal
			// instances then both have a null number.
			return (number != null) ? java.lang.String.instancehelper_hashCode(number) : 1;
		}
	}
}
