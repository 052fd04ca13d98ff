/*
 * Runs the JSAFE-style factory API end to end on the "Java" device and checks each result against
 * BouncyCastle. One test seeds a SHA1Random generator and makes a 1024-bit RSA key pair with
 * public exponent 17. It reads both keys back as BER, signs raw data with PKCS1Block01Pad, and
 * decrypts data that BouncyCastle encrypted under PKCS#1. The other test checks that unaccepted
 * names and devices make getInstance throw JSAFE_Exception.
 */
using System;
using System.Linq;
using com.evreren.jsafe;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Xunit;

namespace Calranex.Tests
{
	public class JsafeTests
	{
		[Fact]
		public void KeyPairSignsAndDecryptsAsTheCapfClientDoes()
		{
			var random = JSAFE_SecureRandom.getInstance("SHA1Random", "Java");
			// The generator is seeded from its own generateSeed output before use, and the same
			// random object then drives key generation, signing and the test data.
			random.seed(random.generateSeed(20));
			var keyPair = JSAFE_KeyPair.getInstance("RSA", "Java");
			// The int array gives the modulus size in bits and the public exponent, checked below
			// as 1024 and 17. The first argument is passed as null.
			keyPair.generateInit(null, new[] { 1024, 17 }, random);
			keyPair.generate();
			// getKeyData returns an array of byte arrays. Element 0 of the RSAPublicKeyBER form
			// must be readable by BouncyCastle's PublicKeyFactory.
			var pub = (RsaKeyParameters)PublicKeyFactory.CreateKey(keyPair.getPublicKey().getKeyData("RSAPublicKeyBER")[0]);
			Assert.Equal(1024, pub.Modulus.BitLength);
			Assert.Equal(17, pub.Exponent.IntValue);
			// The private key must parse as a CRT key and share the public key's modulus.
			var priv = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(keyPair.getPrivateKey().getKeyData("RSAPrivateKeyBER")[0]);
			Assert.Equal(pub.Modulus, priv.Modulus);

			byte[] data = random.generateSeed(20);
			// With NoDigest the 20 data bytes are padded and signed as they are, so verification
			// gives them back unchanged.
			var signature = JSAFE_Signature.getInstance("NoDigest/RSA/PKCS1Block01Pad", "Java");
			signature.signInit(keyPair.getPrivateKey(), random);
			signature.signUpdate(data, 0, data.Length);
			byte[] signed = signature.signFinal();
			var verifier = new Pkcs1Encoding(new RsaEngine());
			verifier.Init(false, pub);
			// A 1024-bit modulus gives a 128-byte signature.
			Assert.Equal(128, signed.Length);
			// Pkcs1Encoding in decrypt mode with the public key strips the block type 1 padding
			// and must return the data.
			Assert.Equal(data, verifier.ProcessBlock(signed, 0, signed.Length));

			byte[] plain = random.generateSeed(16);
			var encryptor = new Pkcs1Encoding(new RsaEngine());
			encryptor.Init(true, new ParametersWithRandom(pub, new SecureRandom()));
			byte[] encrypted = encryptor.ProcessBlock(plain, 0, plain.Length);
			// BouncyCastle encrypted with the public key, and the JSAFE cipher must decrypt with
			// the private key.
			var cipher = JSAFE_AsymmetricCipher.getInstance("RSA/PKCS1Block01Pad", "Java");
			cipher.decryptInit(keyPair.getPrivateKey());
			// The ciphertext length is enough room for the shorter plaintext. Update and final
			// each return the number of bytes written, which are summed into length.
			byte[] output = new byte[encrypted.Length];
			int length = cipher.decryptUpdate(encrypted, 0, encrypted.Length, output, 0);
			length += cipher.decryptFinal(output, length);
			Assert.Equal(plain, output.Take(length).ToArray());
		}

		[Fact]
		public void UnknownNamesRaiseJsafeException()
		{
			// The parsers take this name, but a digest before the signature isn't run here.
			Assert.Throws<JSAFE_Exception>(() => JSAFE_Signature.getInstance("SHA1/RSA/PKCS1Block01Pad", "Java"));
			// An OAEP token is rejected here, EVREREN is no key pair, SHA256Random is not
			// accepted, and the Native device is refused even for a generator that Java accepts.
			Assert.Throws<JSAFE_Exception>(() => JSAFE_AsymmetricCipher.getInstance("RSA/OAEP", "Java"));
			Assert.Throws<JSAFE_Exception>(() => JSAFE_KeyPair.getInstance("EVREREN", "Java"));
			Assert.Throws<JSAFE_Exception>(() => JSAFE_SecureRandom.getInstance("SHA256Random", "Java"));
			Assert.Throws<JSAFE_Exception>(() => JSAFE_SecureRandom.getInstance("SHA1Random", "Native"));
		}
	}
}
