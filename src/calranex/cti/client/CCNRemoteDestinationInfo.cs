/*
 * Describes a remote destination by name, number and an active flag. Its value equality and its
 * hash are built from the same three fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public class CCNRemoteDestinationInfo : java.lang.Object
	{
		public string remoteDestinationName;

		public string remoteDestinationNumber;

		public bool isActiveRD;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed bool equals(object obj)
		{
			if (obj != null && obj is CCNRemoteDestinationInfo)
			{
				CCNRemoteDestinationInfo other = (CCNRemoteDestinationInfo)obj;
				// Names and numbers compare null-safely through string.Equals. The other side's
				// values are read through its getters, which return those same fields.
				return string.Equals(remoteDestinationName, other.getRemoteDestinationName()) && string.Equals(remoteDestinationNumber, other.getRemoteDestinationNumber()) && isActiveRD == other.getIsActiveRD();
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNRemoteDestinationInfo(string str1, string str2, bool b)
		{
			remoteDestinationName = str1;
			remoteDestinationNumber = str2;
			isActiveRD = b;
		}

		public string getRemoteDestinationNumber()
		{
			return remoteDestinationNumber;
		}

		public string getRemoteDestinationName()
		{
			return remoteDestinationName;
		}

		public bool getIsActiveRD()
		{
			return isActiveRD;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// Joins name, number and flag with "|" separators, and null text appears as "null".
			// For name A, number 200 and active true, the hashed text is "A|200|true". Because
			// equals checks the same three fields, equal objects hash alike.
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer = stringBuffer.append(remoteDestinationName).append("|");
			stringBuffer = stringBuffer.append(remoteDestinationNumber).append("|");
			stringBuffer = stringBuffer.append(isActiveRD);
			return java.lang.String.instancehelper_hashCode(stringBuffer.toString());
		}
	}
}
