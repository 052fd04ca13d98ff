using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;

namespace com.evreren.jsafe
{
	/// <summary>
	/// An "RSA" key-pair generator (JA_RSAKeyPair's BouncyCastle RsaKeyPairGenerator):
	/// generateInit takes { modulus bits, public exponent }, generate makes the pair.
	/// </summary>
	public class JSAFE_KeyPair : global::java.lang.Object
	{
		// Miller-Rabin certainty of the primes, BouncyCastle's default for RSA.
		private const int PRIME_CERTAINTY = 100;

		private readonly JA_RSAKeyPair algorithm;

		private IAsymmetricCipherKeyPairGenerator generator;

		private JSAFE_PublicKey publicKey;

		private JSAFE_PrivateKey privateKey;

		private JSAFE_KeyPair(JA_RSAKeyPair algorithm)
		{
			this.algorithm = algorithm;
		}

		/// <summary>
		/// A generator of the named algorithm on the named device, as the device's parsers read the
		/// name (JA_ParseKeyPair): "RSA" on "Java". A name they don't take, or one of theirs other
		/// than RSA, raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public static JSAFE_KeyPair getInstance(string algorithm, string device)
		{
			object[] objects = JA_ParseDevice.getDeviceObject(device).buildObjects(JA_ParseTransformation.KEY_PAIR, algorithm);
			if (objects.Length != 1 || !(objects[0] is JA_RSAKeyPair))
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Key pair algorithm not available: " + algorithm);
			}
			return new JSAFE_KeyPair((JA_RSAKeyPair)objects[0]);
		}

		/// <summary>
		/// Sets up generation: keyGenParams is { modulus size in bits, within JA_KeySizes' RSA
		/// bounds, public exponent } (an odd exponent of at least 3, kept exactly); parameters is
		/// unused (RSA takes none).
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_InvalidParameterException")]
		public void generateInit(JSAFE_Parameters parameters, int[] keyGenParams, JSAFE_SecureRandom random)
		{
			if (keyGenParams == null || keyGenParams.Length != 2)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidParameterException("Expected two parameters: modulus size and public exponent.");
			}
			int modulusBits = keyGenParams[0];
			int exponent = keyGenParams[1];
			if (modulusBits < JA_KeySizes.MIN_RSA_KEY_BITS || modulusBits > JA_KeySizes.MAX_RSA_KEY_BITS)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidParameterException("Modulus size out of range: " + modulusBits);
			}
			if (exponent < 3 || (exponent & 1) == 0)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidParameterException("Public exponent must be odd and at least 3: " + exponent);
			}
			if (random == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidParameterException("A random object is required.");
			}
			generator = algorithm.getGenerator();
			generator.Init(new RsaKeyGenerationParameters(BigInteger.ValueOf(exponent), random.getSecureRandom(), modulusBits, PRIME_CERTAINTY));
		}

		/// <summary>Generates the pair that getPublicKey and getPrivateKey then return.</summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_InvalidUseException")]
		public void generate()
		{
			if (generator == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("generateInit was not called.");
			}
			AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
			publicKey = new JSAFE_PublicKey((RsaKeyParameters)pair.Public);
			privateKey = new JSAFE_PrivateKey((RsaPrivateCrtKeyParameters)pair.Private);
		}

		/// <summary>The generated public key, or null before generate.</summary>
		public JSAFE_PublicKey getPublicKey()
		{
			return publicKey;
		}

		/// <summary>The generated private key, or null before generate.</summary>
		public JSAFE_PrivateKey getPrivateKey()
		{
			return privateKey;
		}

		/// <summary>Clears the private key's data and drops the pair and the generator.</summary>
		public void clearSensitiveData()
		{
			if (privateKey != null)
			{
				privateKey.clearSensitiveData();
			}
			privateKey = null;
			publicKey = null;
			generator = null;
		}
	}
}
