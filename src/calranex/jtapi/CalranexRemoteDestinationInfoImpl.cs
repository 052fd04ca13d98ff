/*
 * Mutable record of one remote destination: a name, a number and whether it is the active one.
 * Equality and hashing both use all three values, so two records match only when name, number and
 * active flag all agree. The setters change those same values. A record changed while it sits in a
 * hashed collection therefore can no longer be found under its old hash.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using java.lang;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRemoteDestinationInfo"
	})]
	public class CalranexRemoteDestinationInfoImpl : java.lang.Object, CalranexRemoteDestinationInfo
	{
		internal string name;

		internal string number;

		internal bool isActiveRD;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexRemoteDestinationInfoImpl(string str1, string str2, bool b)
		{
			int b2 = b ? 1 : 0;
			
			this.name = str1;
			this.number = str2;
			this.isActiveRD = (b2 != 0);
		}

		public string getRemoteDestinationName()
		{
			return this.name;
		}

		public string getRemoteDestinationNumber()
		{
			return this.number;
		}

		public bool getIsActiveRD()
		{
			return this.isActiveRD;
		}

		public void setRemoteDestinationName(string str)
		{
			this.name = str;
		}

		public void setRemoteDestinationNumber(string str)
		{
			this.number = str;
		}

		public void setIsActiveRD(bool b)
		{
			int b2 = b ? 1 : 0;
			this.isActiveRD = (b2 != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object obj)
		{
			// Accepts any CalranexRemoteDestinationInfo, not only this class; static string.Equals
			// treats two null names, or two null numbers, as equal.
			if (obj != null && obj is CalranexRemoteDestinationInfo)
			{
				CalranexRemoteDestinationInfo calranexRemoteDestinationInfo = (CalranexRemoteDestinationInfo)obj;
				return string.Equals(this.name, calranexRemoteDestinationInfo.getRemoteDestinationName()) && string.Equals(this.number, calranexRemoteDestinationInfo.getRemoteDestinationNumber()) && this.isActiveRD == calranexRemoteDestinationInfo.getIsActiveRD();
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Hashes the text name|number|flag: for name Home, number 1001 and active, the text is
			// Home|1001|true. Java appends a null string as null, so null fields still hash
			// without failing.
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append(this.name);
			stringBuffer.append("|");
			stringBuffer.append(this.number);
			stringBuffer.append("|");
			stringBuffer.append(this.isActiveRD);
			return java.lang.String.instancehelper_hashCode(stringBuffer.toString());
		}
	}
}
