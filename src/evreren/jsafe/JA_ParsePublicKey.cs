/*
 * Supplies a public key object for one element of a split algorithm name, with the element chosen
 * by the index the caller passes.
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
	sealed class JA_ParsePublicKey : java.lang.Object, JA_ParseSpecificTrans
	{
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JA_ParsePublicKey()
		{
		}

		// The first matching prefix among RSA, DSA and DH picks the public key type; no match
		// gives null.
		[LineNumberTable(new byte[] {
			159, 184, 113, 104, 113, 104, 113, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getJavaObject(string[] array, int num, string str, string[] array2)
		{
			bool num2 = true;
			// The test is an ordinal, case-sensitive prefix check, so "DSAPublic" selects DSA
			// while "dsa" gives null. An index outside the array or a null element throws instead.
			if (array[num].StartsWith("RSA", StringComparison.Ordinal) == num2)
			{
				return new JA_RSAPublicKey();
			}
			if (array[num].StartsWith("DSA", StringComparison.Ordinal) == num2)
			{
				return new JA_DSAPublicKey();
			}
			if (array[num].StartsWith("DH", StringComparison.Ordinal) == num2)
			{
				return new JA_DHPublicKey();
			}
			return null;
		}
	}
}
