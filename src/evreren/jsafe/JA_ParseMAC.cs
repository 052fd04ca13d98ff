/*
 * Maps an element of a split MAC name to an object by its position: 0 must start with HMAC, 1
 * names the digest (SHA1 or MD5) and 2 names the password-based scheme. Matching is a
 * case-sensitive prefix test, and no match gives null.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java.lang;

namespace com.evreren.jsafe
{
	[ImplementsAttribute(new string[] {
		"com.evreren.jsafe.JA_ParseSpecificTrans"
	})]
	[Modifiers(Modifiers.Super)]
	sealed class JA_ParseMAC : java.lang.Object, JA_ParseSpecificTrans
	{
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JA_ParseMAC()
		{
		}

		[LineNumberTable(new byte[] {
			159, 184, 99, 113, 104, 130, 164, 113, 104, 113, 104, 162, 
			100, 113, 104, 113, 104, 113, 104, 113, 104, 162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getJavaObject(string[] array, int num, string str, string[] array2)
		{
			bool num2 = true;
			// Positions other than 0, 1 and 2 return null without reading the array, so they never
			// throw.
			if (num == 0)
			{
				if (array[num].StartsWith("HMAC", StringComparison.Ordinal) == num2)
				{
					return new JA_HMAC();
				}
				
				return null;
			}
			if (num == 1)
			{
				if (array[num].StartsWith("SHA1", StringComparison.Ordinal) == num2)
				{
					return new JA_SHA1();
				}
				if (array[num].StartsWith("MD5", StringComparison.Ordinal) == num2)
				{
					return new JA_MD5();
				}
				
				return null;
			}
			if (num == 2)
			{
				// Neither PKCS12V1PBE nor PKCS12PBE begins the other, so the order of these tests
				// does not decide between them.
				if (array[num].StartsWith("PKCS12V1PBE", StringComparison.Ordinal) == num2)
				{
					return new JA_PKCS12V1PBE();
				}
				if (array[num].StartsWith("PKCS12PBE", StringComparison.Ordinal) == num2)
				{
					return new JA_PKCS12PBE();
				}
				if (array[num].StartsWith("PKIXPBE", StringComparison.Ordinal) == num2)
				{
					return new JA_PKIXPBE();
				}
				if (array[num].StartsWith("PKCS5V2PBE", StringComparison.Ordinal) == num2)
				{
					return new JA_PKIXPBE();
				}
				
				return null;
			}
			
			return null;
		}
	}
}
