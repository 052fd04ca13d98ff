/*
 * Checks how the "Java" device of JA_ParseDevice turns a slash-separated transformation name into
 * an array of algorithm objects, one per token, for each kind constant imported from
 * JA_ParseTransformation. Build returns that array and Types reduces it to its space-joined class
 * names. Most assertions therefore compare one name against the expected object sequence, or
 * expect JSAFE_Exception when a token is unknown or stands in the wrong position. The last two
 * tests take the engine, mode, padding and digest out of the built objects and compare their
 * output with BouncyCastle's own cipher and digest.
 */
using System.Linq;
using com.evreren.jsafe;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Xunit;
using static com.evreren.jsafe.JA_ParseTransformation;

namespace Calranex.Tests
{
	public class JsafeParserTests
	{
		/// <summary>
		/// Each call asks for the "Java" device again. The kind selects which grammar the name is
		/// read against, so the same name yields different objects under different kinds, as "RSA"
		/// does below.
		/// </summary>
		private static object[] Build(int kind, string name) => JA_ParseDevice.getDeviceObject("Java").buildObjects(kind, name);
		private static string Types(int kind, string name) => string.Join(" ", Build(kind, name).Select(o => o.GetType().Name));

		[Fact]
		public void EachPositionTakesItsOwnKindOfToken()
		{
			Assert.Equal("JA_NoDigest JA_RSA JA_PKCS1Block01Pad", Types(SIGNATURE, "NoDigest/RSA/PKCS1Block01Pad"));
			// Swapping the digest and algorithm tokens makes the name fail, so for SIGNATURE the
			// order digest, algorithm, padding is fixed.
			Assert.Throws<JSAFE_Exception>(() => Build(SIGNATURE, "RSA/NoDigest/PKCS1Block01Pad"));
			Assert.Equal("JA_RSA JA_PKCS1Block01Pad", Types(ASYMMETRIC_CIPHER, "RSA/PKCS1Block01Pad"));
			// OAEP padding is followed by its own digest, a mask generation function, that
			// function's digest and a parameter source, each built as a separate object in name
			// order.
			Assert.Equal("JA_RSA JA_PKCS1V2OAEPPad JA_SHA1 JA_MGF1 JA_SHA1 JA_SpecifiedParams",
				Types(ASYMMETRIC_CIPHER, "RSA/PKCS1V2OAEPPad/SHA1/MGF1/SHA1/SpecifiedParams"));
			Assert.Equal("JA_SHA1Random JA_SHA1", Types(SECURE_RANDOM, "SHA1Random/SHA1"));
			Assert.Equal("JA_RSAKeyPair JA_RSAPublicKey JA_RSAPrivateKey",
				string.Join(" ", new[] { KEY_PAIR, PUBLIC_KEY, PRIVATE_KEY }.Select(kind => Types(kind, "RSA"))));
			// An unknown algorithm token throws for key pairs just as it does in other positions.
			Assert.Throws<JSAFE_Exception>(() => Build(KEY_PAIR, "EVREREN"));
		}

		[Fact]
		public void KeySizeSuffixesPickTheCipherAndKey()
		{
			// Only the first object, the cipher, is compared here. Each key-size suffix selects
			// its own class, and a size the parser lacks, such as 512, throws.
			Assert.Equal("JA_AES JA_AES128 JA_AES192 JA_AES256 JA_DES JA_DESX",
				string.Join(" ", new[] { "AES", "AES128", "AES192", "AES256", "DES", "DESX" }.Select(c => Build(SYMMETRIC_CIPHER, c + "/ECB/NoPad")[0].GetType().Name)));
			Assert.Throws<JSAFE_Exception>(() => Build(SYMMETRIC_CIPHER, "AES512/ECB/NoPad"));
			Assert.Equal("JA_AESKey JA_AES128Key JA_DESKey JA_DESXKey",
				string.Join(" ", new[] { "AES", "AES128", "DES", "DESX" }.Select(k => Types(SECRET_KEY, k))));
			// A stream cipher stands alone, while a block cipher named without a mode and padding
			// throws.
			Assert.Equal("JA_RC4", Types(SYMMETRIC_CIPHER, "RC4"));
			Assert.Throws<JSAFE_Exception>(() => Build(SYMMETRIC_CIPHER, "AES"));
		}

		[Fact]
		public void PasswordBasedFormsNameDigestCipherAndScheme()
		{
			// In password-based names the digest comes first and the PBE scheme last, with a block
			// cipher's mode between them.
			Assert.Equal("JA_SHA1 JA_DES JA_CBC JA_PKCS5PBE", Types(SYMMETRIC_CIPHER, "SHA1/DES/CBC/PKCS5PBE"));
			Assert.Equal("JA_MD5 JA_RC4 JA_PKCS12V1PBE", Types(SYMMETRIC_CIPHER, "MD5/RC4/PKCS12V1PBE"));
			// Without a mode only the stream cipher fits.
			Assert.Throws<JSAFE_Exception>(() => Build(SYMMETRIC_CIPHER, "SHA1/DES/PKCS5PBE"));
			Assert.Equal("JA_HMAC JA_SHA1 JA_PKCS12PBE", Types(MAC, "HMAC/SHA1/PKCS12PBE"));
			// The token PKCS5V2PBE builds a JA_PKIXPBE object, so a class name does not always
			// repeat its token.
			Assert.Equal("JA_HMAC JA_MD5 JA_PKIXPBE", Types(MAC, "HMAC/MD5/PKCS5V2PBE"));
		}

		[Fact]
		public void SymmetricTransformationByNameEncryptsAsBouncyCastle()
		{
			// Parts come back in name order: engine, mode, padding. The mode wraps the engine, and
			// PaddedBufferedBlockCipher adds the padding around both.
			object[] parts = Build(SYMMETRIC_CIPHER, "AES/CBC/PKCS5Padding");
			var cipher = new PaddedBufferedBlockCipher(((JA_CBC)parts[1]).getMode(((JA_AES)parts[0]).getEngine()), ((JA_PKCS5Padding)parts[2]).getPadding());
			// Key bytes 1 to 16 give a 128-bit AES key, used with a sixteen-byte IV.
			var key = new ParametersWithIV(new KeyParameter(Enumerable.Range(1, 16).Select(i => (byte)i).ToArray()), new byte[16]);
			// 23 bytes is not a multiple of the 16-byte block, so padding adds 9 bytes and the
			// ciphertext is 32 bytes.
			byte[] plain = Enumerable.Range(0, 23).Select(i => (byte)i).ToArray();
			cipher.Init(true, key);
			// BouncyCastle's PKCS7Padding is the reference, and JA_PKCS5Padding must match it byte
			// for byte on 16-byte blocks.
			IBufferedCipher expected = CipherUtilities.GetCipher("AES/CBC/PKCS7Padding");
			expected.Init(true, key);
			byte[] encrypted = cipher.DoFinal(plain);
			Assert.Equal(expected.DoFinal(plain), encrypted);
			// Decrypting with the same key and IV must return the 23 original bytes, padding
			// removed.
			cipher.Init(false, key);
			Assert.Equal(plain, cipher.DoFinal(encrypted));
		}

		[Fact]
		public void DigestByNameHashesAsBouncyCastle()
		{
			// The digest taken from the JA_SHA1 object hashes 100 bytes and must equal
			// DigestUtilities' SHA-1 of the same data.
			IDigest digest = ((JA_SHA1)Build(MESSAGE_DIGEST, "SHA1")[0]).getDigest();
			byte[] data = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
			digest.BlockUpdate(data, 0, data.Length);
			byte[] hash = new byte[digest.GetDigestSize()];
			digest.DoFinal(hash, 0);
			Assert.Equal(DigestUtilities.CalculateDigest("SHA-1", data), hash);
		}
	}
}
