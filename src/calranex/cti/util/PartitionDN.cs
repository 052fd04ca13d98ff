/*
 * Pairs a dn string with an optional partition string and gives the pair value equality with a
 * matching hash code.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.cti.util
{
	[SourceFile("CTQF")]
	public class PartitionDN : Object
	{
		private string partition;

		private string dn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PartitionDN(string str1, string str2)
		{
			partition = str2;
			dn = str1;
		}

		public string getDN()
		{
			return dn;
		}

		public string getPartition()
		{
			return partition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PartitionDN()
		{
			partition = null;
			dn = null;
		}

		public void setPartition(string str)
		{
			partition = str;
		}

		public void setDN(string str)
		{
			dn = str;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			string otherPartition = ((PartitionDN)obj).getPartition();
			string dN = ((PartitionDN)obj).getDN();
			// Partitions count as equal when both are null, when they are equal strings, or when
			// one is null and the other is empty, so ("1001", null) equals ("1001", "").
			if (dn.Equals((object)dN))
			{
				if (otherPartition != null && partition != null)
				{
					return partition.Equals((object)otherPartition);
				}
				if (partition == null && otherPartition == null)
				{
					return true;
				}
				if (partition == null)
				{
					if (otherPartition.Equals(""))
					{
						return true;
					}
				}
				else if (otherPartition == null && partition.Equals(""))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Null parts hash as empty strings, so ("1001", null) and ("1001", "") both hash
			// "1001::", which agrees with equals.
			string str = (dn != null) ? dn : "";
			string str2 = (partition != null) ? partition : "";
			return String.instancehelper_hashCode("" + str + "::" + str2);
		}
	}
}
