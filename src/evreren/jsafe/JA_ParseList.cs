/*
 * Splits algorithm names into their parts. One method cuts a name at slashes into the elements
 * that the per-type parsers index by position; the other reads the dash-separated numbers that
 * follow a leading token.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;

namespace com.evreren.jsafe
{
	public class JA_ParseList : java.lang.Object
	{
		[LineNumberTable(new byte[] {
			159, 179, 108, 103, 135, 100, 41, 168
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string[] parseElements(string rawstring)
		{
			// StringTokenizer drops empty tokens, so "RSA//NoPad" gives two elements and an empty
			// string gives an empty array.
			StringTokenizer stringTokenizer = new StringTokenizer(rawstring, "/");
			int num = stringTokenizer.countTokens();
			string[] array = new string[num];
			for (int i = 0; i < num; i++)
			{
				array[i] = stringTokenizer.nextToken();
			}
			return array;
		}

		[LineNumberTable(new byte[] {
			9, 140, 142, 130, 103, 98, 99, 136, 156, 99, 145, 107, 
			228, 54, 232, 76
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static int[] getParameterList(string str)
		{
			StringTokenizer stringTokenizer = new StringTokenizer(str, "-");
			// The first token is skipped, so "Name-16-0x20" gives [16, 32] and a string without a
			// dash gives an empty array. An empty string makes the length -1, and the allocation
			// throws.
			int[] array = new int[stringTokenizer.countTokens() - 1];
			int num3 = 0;
			stringTokenizer.nextToken();
			while (num3 < array.Length)
			{
				int num2 = 10;
				string text = stringTokenizer.nextToken();
				// A 0x or 0X prefix switches to base 16. A bad digit, a bare "0x" or a value
				// beyond int range makes parseInt throw.
				if (text.StartsWith("0x", StringComparison.Ordinal) || text.StartsWith("0X", StringComparison.Ordinal))
				{
					num2 = 16;
					text = text.Substring(2);
				}
				array[num3] = java.lang.Integer.parseInt(text, num2);
				num3++;
			}
			return array;
		}

		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JA_ParseList()
		{
		}
	}
}
