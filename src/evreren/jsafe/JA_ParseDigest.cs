/*
 * Turns the digest name at the given index of a split name into a digest object. It tests the
 * case-sensitive prefixes SHA1, MD5 and MD2 in that order and returns null when none matches.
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
	sealed class JA_ParseDigest : java.lang.Object, JA_ParseSpecificTrans
	{
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JA_ParseDigest()
		{
		}

		[LineNumberTable(new byte[] {
			159, 184, 113, 104, 113, 104, 113, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getJavaObject(string[] array, int num, string str, string[] array2)
		{
			bool num2 = true;
			// An index outside the array throws IndexOutOfRangeException, and a null element
			// throws NullReferenceException, rather than giving null.
			if (array[num].StartsWith("SHA1", StringComparison.Ordinal) == num2)
			{
				return new JA_SHA1();
			}
			if (array[num].StartsWith("MD5", StringComparison.Ordinal) == num2)
			{
				return new JA_MD5();
			}
			if (array[num].StartsWith("MD2", StringComparison.Ordinal) == num2)
			{
				return new JA_MD2();
			}
			
			return null;
		}
	}
}
