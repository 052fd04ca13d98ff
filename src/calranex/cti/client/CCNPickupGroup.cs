/*
 * Names a pickup group by number and partition, with value equality over both fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public class CCNPickupGroup : java.lang.Object
	{
		public string pickupGroupNumber;

		public string pickupGroupPartition;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNPickupGroup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNPickupGroup(string str1, string str2)
		{
			pickupGroupNumber = str1;
			pickupGroupPartition = str2;
		}

		public override bool equals(object obj)
		{
			// string.Equals treats two nulls as equal and null versus text as unequal. A null
			// argument fails the type test and gives false.
			return obj is CCNPickupGroup other && string.Equals(pickupGroupNumber, other.pickupGroupNumber) && string.Equals(pickupGroupPartition, other.pickupGroupPartition);
		}

		public override int hashCode()
		{
			// Hashes the number only, with 0 for null. Groups that differ only by partition
			// collide, but the hash stays consistent with equals.
			return pickupGroupNumber == null ? 0 : java.lang.String.instancehelper_hashCode(pickupGroupNumber);
		}
	}
}
