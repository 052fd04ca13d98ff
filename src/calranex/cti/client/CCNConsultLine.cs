/*
 * Carries the directory number and partition of a consult line, both set once in the constructor
 * and read back through two getters.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public sealed class CCNConsultLine : java.lang.Object
	{
		internal string consultLineDN;

		internal string consultLinePartition;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNConsultLine(string str1, string str2)
		{
			consultLineDN = str1;
			consultLinePartition = str2;
		}

		public string getConsultLineDN()
		{
			return consultLineDN;
		}

		public string getConsultLinePartition()
		{
			return consultLinePartition;
		}
	}
}
