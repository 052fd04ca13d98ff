using System.IO;
using Org.BouncyCastle.Crypto;

namespace com.evreren.jsafe
{
	/// <summary>
	/// "RSA/PKCS1Block01Pad" decryption: the RSA private-key operation (JA_RSA's blinded
	/// BouncyCastle RsaBlindedEngine) on the buffered input, then the PKCS #1 v1.5 padding
	/// removed, of block type 01 (FF bytes) or 02 (nonzero random bytes), whichever the block
	/// carries.
	/// </summary>
	public class JSAFE_AsymmetricCipher : global::java.lang.Object
	{
		// PKCS #1 v1.5: 00, the block type, at least eight padding bytes, 00.
		private const int MIN_PADDING = 8;

		private readonly JA_RSA algorithm;

		private IAsymmetricBlockCipher engine;

		private int modulusBytes;

		private MemoryStream input;

		private JSAFE_AsymmetricCipher(JA_RSA algorithm)
		{
			this.algorithm = algorithm;
		}

		/// <summary>
		/// A cipher of the named transformation on the named device, as the device's parsers read
		/// the name (JA_ParseAsym: algorithm, padding): "RSA/PKCS1Block01Pad" on "Java". A name
		/// they don't take, or another of theirs, raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public static JSAFE_AsymmetricCipher getInstance(string transformation, string device)
		{
			object[] objects = JA_ParseDevice.getDeviceObject(device).buildObjects(JA_ParseTransformation.ASYMMETRIC_CIPHER, transformation);
			if (objects.Length != 2 || !(objects[0] is JA_RSA) || !(objects[1] is JA_PKCS1Block01Pad))
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Cipher transformation not available: " + transformation);
			}
			return new JSAFE_AsymmetricCipher((JA_RSA)objects[0]);
		}

		/// <summary>Starts a decryption with key.</summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public void decryptInit(JSAFE_PrivateKey key)
		{
			if (key == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("No private key.");
			}
			engine = algorithm.getEngine();
			engine.Init(false, key.getKeyParameters());
			modulusBytes = (key.getKeyParameters().Modulus.BitLength + 7) / 8;
			input = new MemoryStream();
		}

		/// <summary>
		/// Buffers length bytes of ciphertext from offset; the whole block is decrypted by
		/// decryptFinal, so this writes nothing and returns 0.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public int decryptUpdate(byte[] data, int offset, int length, byte[] output, int outputOffset)
		{
			if (engine == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("decryptInit was not called.");
			}
			input.Write(data, offset, length);
			return 0;
		}

		/// <summary>
		/// Decrypts the buffered block, writes the plaintext to output at outputOffset and returns
		/// its length. A block that isn't one RSA block or whose padding is wrong raises
		/// JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public int decryptFinal(byte[] output, int outputOffset)
		{
			if (engine == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("decryptInit was not called.");
			}
			byte[] data = input.ToArray();
			input = new MemoryStream();
			if (data.Length == 0 || data.Length > modulusBytes)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Input is not one RSA block: " + data.Length + " bytes for a " + modulusBytes + "-byte modulus.");
			}
			byte[] block = new byte[modulusBytes];
			try
			{
				byte[] result;
				try
				{
					result = engine.ProcessBlock(data, 0, data.Length);
				}
				catch (DataLengthException e)
				{
					throw new global::com.evreren.jsafe.JSAFE_Exception("Input is not one RSA block: " + e.Message);
				}
				// The engine drops leading zero bytes; put them back so the block is modulus-sized.
				global::System.Array.Copy(result, 0, block, modulusBytes - result.Length, result.Length);
				global::System.Array.Clear(result, 0, result.Length);
				int start = unpad(block);
				int length = modulusBytes - start;
				if (output == null || outputOffset < 0 || outputOffset + length > output.Length)
				{
					throw new global::com.evreren.jsafe.JSAFE_Exception("Output buffer too small for " + length + " bytes.");
				}
				global::System.Array.Copy(block, start, output, outputOffset, length);
				return length;
			}
			finally
			{
				global::System.Array.Clear(block, 0, block.Length);
			}
		}

		/// <summary>Drops the key and zeroes the buffered data; decryptInit must be called again.</summary>
		public void clearSensitiveData()
		{
			if (input != null)
			{
				global::System.Array.Clear(input.GetBuffer(), 0, input.GetBuffer().Length);
			}
			input = null;
			engine = null;
		}

		/// <summary>
		/// The offset of the message in a block 00 BT PS 00 M, where BT is 01 (PS all FF) or 02
		/// (PS nonzero), PS at least eight bytes.
		/// </summary>
		private static int unpad(byte[] block)
		{
			if (block.Length < 3 + MIN_PADDING || block[0] != 0 || (block[1] != 1 && block[1] != 2))
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Invalid PKCS #1 padding.");
			}
			bool type01 = block[1] == 1;
			int i = 2;
			while (i < block.Length && block[i] != 0)
			{
				if (type01 && block[i] != 0xFF)
				{
					throw new global::com.evreren.jsafe.JSAFE_Exception("Invalid PKCS #1 padding.");
				}
				i++;
			}
			if (i == block.Length || i - 2 < MIN_PADDING)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Invalid PKCS #1 padding.");
			}
			return i + 1;
		}
	}
}
