/*
 * Turns a numeric trace code into a short text tag for trace output; only codes 2, 3 and 4 have
 * tags of their own.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;

using Object = java.lang.Object;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class JTAPITraceMnemonicMap : Object
	{
		public const int UNK = 1;

		public const int TIMEOUT = 2;

		public const int INVALID_STATE_EXCEPTION = 3;

		public const int PROVIDER_OUT_OF_SERVICE_EXCEPTION = 4;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JTAPITraceMnemonicMap()
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string mnemonicToString(int i)
		{
			if (i == 2)
			{
				return "TMOT";
			}
			if (i == 3)
			{
				return "INVSE";
			}
			if (i == 4)
			{
				return "PROOSE";
			}
			// Any other value falls through to "UNK", including UNK (1), zero and negative
			// numbers.
			return "UNK";
		}
	}
}
