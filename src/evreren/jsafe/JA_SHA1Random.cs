using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Prng;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The SHA-1 pseudo-random generator, as JA_ParseRandom names it: BouncyCastle's
	/// DigestRandomGenerator over SHA-1.
	/// </summary>
	internal sealed class JA_SHA1Random : global::java.lang.Object
	{
		/// <summary>A new generator, not yet seeded.</summary>
		internal IRandomGenerator getGenerator()
		{
			return new DigestRandomGenerator(new Sha1Digest());
		}
	}
}
