/*
 * Maps one element of a split asymmetric cipher name to an object, choosing by the element's
 * position. Positions 0 and 1 hold the algorithm or padding, 2 a digest, 3 a mask generation
 * function, 4 that function's digest and 5 the parameter source. Matching is a case-sensitive
 * ordinal prefix test, and no match gives null.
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
	sealed class JA_ParseAsym : java.lang.Object, JA_ParseSpecificTrans
	{
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JA_ParseAsym()
		{
		}

		[LineNumberTable(new byte[] {
			159, 185, 255, 4, 69, 113, 200, 113, 104, 113, 104, 113, 
			104, 113, 104, 226, 69, 113, 104, 194, 113, 104, 226, 69, 
			113, 104, 194, 113, 168
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getJavaObject(string[] array, int num, string str, string[] array2)
		{
			bool num2 = true;
			// Only array[num] is read, and only for positions 0 to 5; any other position returns
			// null without touching the array. For example,
			// "RSA/PKCS1V2OAEPPad/SHA1/MGF1/SHA1/SpecifiedParams" split into six elements gives,
			// at positions 0 to 5, RSA, OAEP padding, SHA1, MGF1, SHA1 and SpecifiedParams
			// objects.
			switch (num)
			{
				case 0:
				case 1:
					// Position 1 shares the padding checks with position 0, but the RSA check
					// applies only at position 0.
					if (num == 0 && array[num].StartsWith("RSA", StringComparison.Ordinal) == num2)
					{
						return new JA_RSA();
					}
					// A prefix test means "PKCS1Block02PadX" still selects block-02 padding. None
					// of these padding prefixes begins another, so the order of the tests decides
					// nothing.
					if (array[num].StartsWith("PKCS1Block01Pad", StringComparison.Ordinal) == num2)
					{
						return new JA_PKCS1Block01Pad();
					}
					if (array[num].StartsWith("PKCS1Block02Pad", StringComparison.Ordinal) == num2)
					{
						return new JA_PKCS1Block02Pad();
					}
					if (array[num].StartsWith("PKCS1V2OAEPPad", StringComparison.Ordinal) == num2)
					{
						return new JA_PKCS1V2OAEPPad();
					}
					if (array[num].StartsWith("X931Pad", StringComparison.Ordinal) == num2)
					{
						return new JA_X931Pad();
					}
					if (array[num].StartsWith("NoPad", StringComparison.Ordinal) == num2)
					{
						return new JA_NoPad();
					}
					break;
				
				case 2:
					if (array[num].StartsWith("SHA1", StringComparison.Ordinal) == num2)
					{
						return new JA_SHA1();
					}
					break;
				
				case 3:
					if (array[num].StartsWith("MGF1", StringComparison.Ordinal) == num2)
					{
						return new JA_MGF1();
					}
					break;
				
				case 4:
					if (array[num].StartsWith("SHA1", StringComparison.Ordinal) == num2)
					{
						return new JA_SHA1();
					}
					break;
				
				case 5:
					if (array[num].StartsWith("SpecifiedParams", StringComparison.Ordinal) == num2)
					{
						return new JA_SpecifiedParams();
					}
					break;
			}
			return null;
		}
	}
}
