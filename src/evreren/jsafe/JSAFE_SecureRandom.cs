using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Security;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The "SHA1Random" pseudo-random generator: a SHA-1 digest generator (BouncyCastle's
	/// DigestRandomGenerator) seeded by the caller. Like Java's SHA1PRNG, one used before any
	/// seed call seeds itself from the system's entropy first.
	/// </summary>
	public class JSAFE_SecureRandom : global::java.lang.Object
	{
		private readonly DigestRandomGenerator generator;

		private readonly SecureRandom random;

		private bool seeded;

		private JSAFE_SecureRandom()
		{
			generator = new DigestRandomGenerator(new Sha1Digest());
			random = new SecureRandom(generator);
		}

		/// <summary>
		/// A generator of the named algorithm on the named device: only "SHA1Random" on "Java";
		/// any other name raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public static JSAFE_SecureRandom getInstance(string algorithm, string device)
		{
			if (string.CompareOrdinal(algorithm, "SHA1Random") != 0)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("No such random algorithm: " + algorithm);
			}
			if (string.CompareOrdinal(device, "Java") != 0)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("No such device: " + device);
			}
			return new JSAFE_SecureRandom();
		}

		/// <summary>count bytes of seed from the system's entropy source (not from this generator).</summary>
		public byte[] generateSeed(int count)
		{
			return SecureRandom.GetNextBytes(new SecureRandom(), count);
		}

		/// <summary>Mixes seed into the generator's state.</summary>
		public void seed(byte[] seed)
		{
			generator.AddSeedMaterial(seed);
			seeded = true;
		}

		/// <summary>The BouncyCastle random the RSA operations draw from, seeded first if it never was.</summary>
		internal SecureRandom getSecureRandom()
		{
			if (!seeded)
			{
				seed(generateSeed(20));
			}
			return random;
		}
	}
}
