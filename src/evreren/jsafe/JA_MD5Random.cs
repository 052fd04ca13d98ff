using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Prng;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The MD5 pseudo-random generator, as JA_ParseRandom names it: BouncyCastle's
	/// DigestRandomGenerator over MD5.
	/// </summary>
	internal sealed class JA_MD5Random : global::java.lang.Object
	{
		/// <summary>A new generator, not yet seeded.</summary>
		internal IRandomGenerator getGenerator()
		{
			return new DigestRandomGenerator(new MD5Digest());
		}
	}
}
