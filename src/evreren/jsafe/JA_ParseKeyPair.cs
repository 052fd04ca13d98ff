/*
 * Chooses the key pair object from the element at the given index of a split name. It tests the
 * case-sensitive prefixes RSA, DSA and DH in order and returns null when none matches.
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
	sealed class JA_ParseKeyPair : java.lang.Object, JA_ParseSpecificTrans
	{
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JA_ParseKeyPair()
		{
		}

		[LineNumberTable(new byte[] {
			159, 184, 113, 104, 113, 104, 113, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getJavaObject(string[] array, int num, string str, string[] array2)
		{
			bool num2 = true;
			// Only this one element is read. Lowercase "rsa" matches nothing and yields null,
			// while an index outside the array throws.
			if (array[num].StartsWith("RSA", StringComparison.Ordinal) == num2)
			{
				return new JA_RSAKeyPair();
			}
			if (array[num].StartsWith("DSA", StringComparison.Ordinal) == num2)
			{
				return new JA_DSAKeyPair();
			}
			if (array[num].StartsWith("DH", StringComparison.Ordinal) == num2)
			{
				return new JA_DHKeyPair();
			}
			
			return null;
		}
	}
}
