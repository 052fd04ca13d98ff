using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Security;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The "SHA1Random" pseudo-random generator: a SHA-1 digest generator (JA_SHA1Random's
	/// BouncyCastle DigestRandomGenerator) seeded by the caller. Like Java's SHA1PRNG, one used
	/// before any seed call seeds itself from the system's entropy first.
	/// </summary>
	public class JSAFE_SecureRandom : global::java.lang.Object
	{
		private readonly IRandomGenerator generator;

		private readonly SecureRandom random;

		private bool seeded;

		private JSAFE_SecureRandom(IRandomGenerator generator)
		{
			this.generator = generator;
			random = new SecureRandom(generator);
		}

		/// <summary>
		/// A generator of the named algorithm on the named device, as the device's parsers read the
		/// name (JA_ParseRandom): "SHA1Random" on "Java". A name they don't take, or one of theirs
		/// other than SHA1Random, raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public static JSAFE_SecureRandom getInstance(string algorithm, string device)
		{
			object[] objects = JA_ParseDevice.getDeviceObject(device).buildObjects(JA_ParseTransformation.SECURE_RANDOM, algorithm);
			if (objects.Length != 1 || !(objects[0] is JA_SHA1Random))
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Random algorithm not available: " + algorithm);
			}
			return new JSAFE_SecureRandom(((JA_SHA1Random)objects[0]).getGenerator());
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
