using System.Runtime.CompilerServices;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Security;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The random values JSAFE_Obfuscator wipes arrays with, drawn from a digest random generator
	/// (JA_MD5Random's) that it seeds from the system's entropy.
	/// </summary>
	public class JG_ChainDigestRandom : global::java.lang.Object
	{
		private readonly IRandomGenerator generator;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dlw()
		{
		}

		/// <summary>
		/// A random over digest's generator. JSAFE_Obfuscator, the only caller, passes false for
		/// the flag, which changes nothing here.
		/// </summary>
		internal JG_ChainDigestRandom(JA_MD5Random digest, bool flag)
		{
			generator = digest.getGenerator();
			generator.AddSeedMaterial(SecureRandom.GetNextBytes(new SecureRandom(), 16));
		}

		internal void nextBytes(byte[] bytes)
		{
			generator.NextBytes(bytes);
		}

		internal short nextShort()
		{
			return (short)next(2);
		}

		internal int nextInt()
		{
			return (int)next(4);
		}

		internal long nextLong()
		{
			return next(8);
		}

		/// <summary>count random bytes, big-endian.</summary>
		private long next(int count)
		{
			byte[] bytes = new byte[count];
			generator.NextBytes(bytes);
			long value = 0;
			for (int i = 0; i < count; i++)
			{
				value = (value << 8) | bytes[i];
			}
			return value;
		}
	}
}
