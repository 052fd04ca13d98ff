/*
 * Builds the key agreement object for the element at the given index of a split name: only a
 * case-sensitive DH prefix matches, and any other element gives null.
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
	sealed class JA_ParseKeyAgree : java.lang.Object, JA_ParseSpecificTrans
	{
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JA_ParseKeyAgree()
		{
		}

		[LineNumberTable(new byte[] {
			159, 184, 113, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getJavaObject(string[] array, int num, string str, string[] array2)
		{
			bool num2 = true;
			// A name such as "DHxyz" also matches, since only the prefix is compared.
			if (array[num].StartsWith("DH", StringComparison.Ordinal) == num2)
			{
				return new JA_DH();
			}
			return null;
		}
	}
}
