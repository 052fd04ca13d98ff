/*
 * Holds one call attribute record: type, number, partition, device name, call ID, an existing
 * flag, transaction ID, tone direction and recording type. The constructor copies each argument
 * into a public writable field. Value equality and a matching hash let records be compared or kept
 * in hash-based collections.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public sealed class CCNCallAttributeInfo : java.lang.Object
	{
		public int callAttributeType;

		public string number;

		public string partition;

		public string deviceName;

		public int callID;

		public bool existing;

		public int transactionID;

		public int toneDirection;

		public int callRecordingType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNCallAttributeInfo(int i1, string str1, string str2, string str3, int i2, bool b, int i3, int i4, int i5)
		{
			callAttributeType = i1;
			number = str1;
			partition = str2;
			deviceName = str3;
			callID = i2;
			existing = b;
			transactionID = i3;
			toneDirection = i4;
			callRecordingType = i5;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed bool equals(object obj)
		{
			if (obj != null && obj is CCNCallAttributeInfo)
			{
				CCNCallAttributeInfo other = (CCNCallAttributeInfo)obj;
				// Each string counts as equal when both sides are null or both hold the same text.
				// The non-short-circuit & evaluates all three comparisons even after a mismatch.
				bool stringsMatch = ((number != null) ? java.lang.String.instancehelper_equals(number, other.number) : (other.number == null)) & ((partition != null) ? java.lang.String.instancehelper_equals(partition, other.partition) : (other.partition == null)) & ((deviceName != null) ? java.lang.String.instancehelper_equals(deviceName, other.deviceName) : (other.deviceName == null));
				// The integer and flag fields must also match. callRecordingType takes no part in
				// equality.
				return stringsMatch && other.callID == callID && other.callAttributeType == callAttributeType && other.existing == existing && other.transactionID == transactionID && other.toneDirection == toneDirection;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// Uses the 17/37 multiply-and-add scheme over fields that equals also checks, so equal
			// records hash alike. toneDirection and callRecordingType are left out, and int
			// overflow simply wraps.
			int hash = 17;
			hash = 37 * hash + callAttributeType;
			int fieldHash = ((number != null) ? java.lang.String.instancehelper_hashCode(number) : 0);
			hash = 37 * hash + fieldHash;
			fieldHash = ((partition != null) ? java.lang.String.instancehelper_hashCode(partition) : 0);
			hash = 37 * hash + fieldHash;
			fieldHash = ((deviceName != null) ? java.lang.String.instancehelper_hashCode(deviceName) : 0);
			hash = 37 * hash + fieldHash;
			hash = 37 * hash + callID;
			// The flag adds 0 when true and 1 when false.
			fieldHash = (existing ? 0 : 1);
			hash = 37 * hash + fieldHash;
			hash = 37 * hash + transactionID;
			return hash;
		}
	}
}
