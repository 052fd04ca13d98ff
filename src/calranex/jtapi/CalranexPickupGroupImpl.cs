/*
 * Represents a pickup group as a DN and a partition string. It gives a printable form, and its
 * equality and hash come from those two strings. The hash is taken from toString, so it depends on
 * the same two fields that equals compares.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexPickupGroup" })]
	[SourceFile("CTQF")]
	public class CalranexPickupGroupImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexPickupGroup
	{
		// The fields are internal and writable from within the assembly. The first constructor
		// accepts nulls for either one.
		internal string pickupGroupDN;

		internal string pickupGroupPartition;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexPickupGroupImpl(string str1, string str2) : base()
		{
			this.pickupGroupDN = str1;
			this.pickupGroupPartition = str2;
		}

		// A DN such as "1234" with partition "P1" gives "1234:P1". A null partition prints as
		// "1234:null". A null or empty DN gives the fixed text "No Pickup Group Defined", whatever
		// the partition is.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			if (this.pickupGroupDN != null && !java.lang.String.instancehelper_equals(this.pickupGroupDN, (object)""))
			{
				return new java.lang.StringBuffer().append(this.pickupGroupDN).append(":").append(this.pickupGroupPartition).toString();
			}
			return "No Pickup Group Defined";
		}

		// The copy constructor calls getters on cpg directly, so a null argument throws a
		// NullPointerException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexPickupGroupImpl(com.calranex.jtapi.extensions.CalranexPickupGroup cpg) : base()
		{
			this.pickupGroupDN = cpg.getPickupGroupDN();
			this.pickupGroupPartition = cpg.getPickupGroupPartition();
		}

		public string getPickupGroupDN()
		{
			return this.pickupGroupDN;
		}

		public string getPickupGroupPartition()
		{
			return this.pickupGroupPartition;
		}

		// Matches any CalranexPickupGroup implementation on DN and partition, with null-safe
		// string comparison. For anything else, including null, it returns false.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override bool equals(object obj)
		{
			if (obj is com.calranex.jtapi.extensions.CalranexPickupGroup)
			{
				com.calranex.jtapi.extensions.CalranexPickupGroup other = (com.calranex.jtapi.extensions.CalranexPickupGroup)obj;
				return (this.pickupGroupDN == null ? other.getPickupGroupDN() == null : java.lang.String.instancehelper_equals(this.pickupGroupDN, (object)other.getPickupGroupDN()))
					&& (this.pickupGroupPartition == null ? other.getPickupGroupPartition() == null : java.lang.String.instancehelper_equals(this.pickupGroupPartition, (object)other.getPickupGroupPartition()));
			}
			return false;
		}

		// Hashing the toString text means that all groups with a null or empty DN share one hash.
		// That is still consistent with equals, since equal objects give the same text.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			return java.lang.String.instancehelper_hashCode(this.toString());
		}
	}
}
