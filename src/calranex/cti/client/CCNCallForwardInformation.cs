/*
 * Describes a call-forward setting as a forward type, such as the FORWARD_ALL_OFF or
 * FORWARD_ALL_ON codes, plus a destination and an optional partition, all readable through
 * getters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public class CCNCallForwardInformation : java.lang.Object
	{
		public const int FORWARD_ALL_OFF = 0;

		public const int FORWARD_ALL_ON = 1;

		public int callForwardType;

		public string callForwardDestination;

		public string callForwardPartition;

		/// <summary>
		/// This two-argument form leaves the partition null, so getForwardPartition returns null
		/// for objects built this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNCallForwardInformation(int i, string str)
		{
			callForwardType = i;
			callForwardDestination = str;
			callForwardPartition = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNCallForwardInformation(int i, string str1, string str2)
		{
			callForwardType = i;
			callForwardDestination = str1;
			callForwardPartition = str2;
		}

		public int getForwardType()
		{
			return callForwardType;
		}

		public string getForwardDestination()
		{
			return callForwardDestination;
		}

		public string getForwardPartition()
		{
			return callForwardPartition;
		}
	}
}
