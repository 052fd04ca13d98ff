/*
 * Builds the domain parameter object for the element at the given index of a split name. It tests
 * the case-sensitive prefixes DSA and DH and returns null when neither matches.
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
	sealed class JA_ParseParams : java.lang.Object, JA_ParseSpecificTrans
	{
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JA_ParseParams()
		{
		}

		[LineNumberTable(new byte[] {
			159, 184, 113, 104, 113, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getJavaObject(string[] array, int num, string str, string[] array2)
		{
			bool num2 = true;
			// Only array[num] is read; an index outside the array throws instead of returning
			// null.
			if (array[num].StartsWith("DSA", StringComparison.Ordinal) == num2)
			{
				return new JA_DSAParameters();
			}
			if (array[num].StartsWith("DH", StringComparison.Ordinal) == num2)
			{
				return new JA_DHParameters();
			}
			return null;
		}
	}
}
