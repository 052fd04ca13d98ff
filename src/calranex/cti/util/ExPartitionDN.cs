/*
 * Adds an integer address type to a partition and DN pair and defines equality and hashing over
 * all three values.
 */
using System.Runtime.CompilerServices;

namespace com.calranex.cti.util {
	public class ExPartitionDN: PartitionDN {
		// Internal handling
        
		private int addrType;
		public int getAddrType()
		{
			return addrType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExPartitionDN(string str1, string str2, int i) : base(str1, str2)
		{
			addrType = i;
		}

		public void setAddrType(int i)
		{
			addrType = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object obj)
		{
			// Comparing with an object that is not an ExPartitionDN returns false.
			if (!(obj is ExPartitionDN))
				return false;
			string partition = ((ExPartitionDN) obj).getPartition();
			string dn = ((ExPartitionDN) obj).getDN();
			// Equal only when DN and address type match; the partitions then match if they are
			// equal, both null, or one null and the other empty.
			if (getDN().Equals(dn) && addrType == ((ExPartitionDN) obj).getAddrType())
			{
				if (partition != null && getPartition() != null)
					return getPartition().Equals(partition);
				else if (getPartition() == null && partition == null)
					return true;
				else if (getPartition() == null)
				{
					if (partition.Equals(""))
						return true;
				}
				else if (partition == null && getPartition().Equals(""))
					return true;
			}
			return false;
		}

		public sealed override int hashCode()
		{
			// Uses only addrType, which stays consistent with equals because equal objects always
			// share it.
			return addrType;
		}
	}
}
