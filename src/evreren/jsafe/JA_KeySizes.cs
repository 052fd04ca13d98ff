/*
 * Holds bit-size, word-size and round-count limits and defaults for symmetric ciphers, HMAC and
 * public-key algorithms as compile-time constants; callers read them directly, and the class has
 * no state or behavior beyond its empty constructor.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.evreren.jsafe;
using java.lang;
namespace com.evreren.jsafe
{
	public sealed class JA_KeySizes : Object
	{
		/// <summary>
		/// A minimum of 0 allows an empty key for RC6, RC5 and HMAC, whereas RC4 and RC2 require at
		/// least 1 bit.
		/// </summary>
		public const int MIN_RC6_KEY_BITS = 0;
		public const int MAX_RC6_KEY_BITS = 2048;
		public const int DEFAULT_RC6_KEY_BITS = 128;
		public const int DEFAULT_RC6_WORD_SIZE = 32;
		public const int MIN_RC6_ROUNDS = 0;
		public const int MAX_RC6_ROUNDS = 255;
		public const int DEFAULT_RC6_ROUNDS = 20;
		public const int MIN_RC4_KEY_BITS = 1;
		public const int MAX_RC4_KEY_BITS = 2048;
		public const int DEFAULT_RC4_KEY_BITS = 128;
		public const int MIN_RC2_KEY_BITS = 1;
		public const int MAX_RC2_KEY_BITS = 1024;
		public const int DEFAULT_RC2_KEY_BITS = 128;
		public const int MIN_RC5_KEY_BITS = 0;
		/// <summary>
		/// 2040 bits is exactly 255 bytes, below the 2048-bit ceiling used for RC4 and RC6.
		/// </summary>
		public const int MAX_RC5_KEY_BITS = 2040;
		public const int DEFAULT_RC5_KEY_BITS = 128;
		public const int DEFAULT_RC5_WORD_SIZE = 32;
		public const int MIN_RC5_ROUNDS = 0;
		public const int MAX_RC5_ROUNDS = 255;
		public const int DEFAULT_RC5_ROUNDS = 12;
		/// <summary>
		/// These sizes are fixed, with no min or max: 192 bits is three 64-bit DES keys for both
		/// DESX and Triple-DES EDE.
		/// </summary>
		public const int DES_KEY_BITS = 64;
		public const int DESX_KEY_BITS = 192;
		public const int TRIPDES_EDE_KEY_BITS = 192;
		public const int MIN_AES_KEY_BITS = 128;
		public const int MAX_AES_KEY_BITS = 256;
		public const int DEFAULT_AES_KEY_BITS = 128;
		public const int MIN_HMAC_KEY_BITS = 0;
		public const int MAX_HMAC_KEY_BITS = 2048;
		public const int DEFAULT_HMAC_KEY_BITS = 128;
		public const int MIN_PRIME_BITS = 101;
		public const int MAX_PRIME_BITS = 2048;
		public const int MIN_RSA_KEY_BITS = 256;
		public const int MAX_RSA_KEY_BITS = 4096;
		public const int MIN_DH_KEY_BITS = 256;
		public const int MAX_DH_KEY_BITS = 2048;
		/// <summary>
		/// Only a lower bound is defined for the Diffie-Hellman exponent.
		/// </summary>
		public const int MIN_DH_EXPONENT_BITS = 160;
		public const int MIN_DSA_PRIME_BITS = 256;
		public const int MAX_DSA_PRIME_BITS = 2048;
		/// <summary>
		/// The minimum equals the maximum, so the DSA subprime is pinned at 160 bits.
		/// </summary>
		public const int MIN_DSA_SUBPRIME_BITS = 160;
		public const int MAX_DSA_SUBPRIME_BITS = 160;
		public const int MIN_rDSA_KEY_BITS = 1024;
		public const int MAX_rDSA_KEY_BITS = 4096;
		public const int MIN_rDSA_PRIME_BITS = 1024;
		public const int MAX_rDSA_PRIME_BITS = 4096;
		public const int MIN_rDSA_SUBPRIME_BITS = 160;
		public const int MAX_rDSA_SUBPRIME_BITS = 160;
		[LineNumberTable(11), MethodImpl(MethodImplOptions.NoInlining)]
		public JA_KeySizes()
		{
		}
	}
}
