using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;

namespace com.evreren.jsafe
{
	/// <summary>
	/// "NoDigest/RSA/PKCS1Block01Pad": the RSA private-key operation on the input bytes as given
	/// (no digest, no DigestInfo), padded as a PKCS #1 v1.5 block of type 01 (JA_PKCS1Block01Pad's
	/// BouncyCastle Pkcs1Encoding over JA_RSA's blinded RsaBlindedEngine).
	/// </summary>
	public class JSAFE_Signature : global::java.lang.Object
	{
		private readonly JA_RSA algorithm;

		private readonly JA_PKCS1Block01Pad padding;

		private IAsymmetricBlockCipher cipher;

		// The modulus size in bytes less the 11 bytes of the smallest padding.
		private int maxInputBytes;

		private MemoryStream input;

		private JSAFE_Signature(JA_RSA algorithm, JA_PKCS1Block01Pad padding)
		{
			this.algorithm = algorithm;
			this.padding = padding;
		}

		/// <summary>
		/// A signer of the named transformation on the named device, as the device's parsers read
		/// the name (JA_ParseSign: digest, algorithm, padding): "NoDigest/RSA/PKCS1Block01Pad" on
		/// "Java". A name they don't take, or another of theirs, raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public static JSAFE_Signature getInstance(string transformation, string device)
		{
			object[] objects = JA_ParseDevice.getDeviceObject(device).buildObjects(JA_ParseTransformation.SIGNATURE, transformation);
			if (objects.Length != 3 || !(objects[0] is JA_NoDigest) || !(objects[1] is JA_RSA) || !(objects[2] is JA_PKCS1Block01Pad))
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Signature transformation not available: " + transformation);
			}
			return new JSAFE_Signature((JA_RSA)objects[1], (JA_PKCS1Block01Pad)objects[2]);
		}

		/// <summary>Starts a signature with key; random blinds the RSA operation (null: a system random does).</summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public void signInit(JSAFE_PrivateKey key, JSAFE_SecureRandom random)
		{
			if (key == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("No private key.");
			}
			ICipherParameters parameters = key.getKeyParameters();
			maxInputBytes = (key.getKeyParameters().Modulus.BitLength + 7) / 8 - 11;
			if (random != null)
			{
				parameters = new ParametersWithRandom(parameters, random.getSecureRandom());
			}
			cipher = padding.getEncoding(algorithm.getEngine());
			cipher.Init(true, parameters);
			input = new MemoryStream();
		}

		/// <summary>Adds length bytes of data from offset to the data to sign.</summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public void signUpdate(byte[] data, int offset, int length)
		{
			if (cipher == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("signInit was not called.");
			}
			input.Write(data, offset, length);
		}

		/// <summary>
		/// The signature of the data given since signInit or the last signFinal: as many bytes as
		/// the modulus. Data longer than the modulus less 11 bytes raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public byte[] signFinal()
		{
			if (cipher == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("signInit was not called.");
			}
			byte[] data = input.ToArray();
			wipe(input);
			input = new MemoryStream();
			try
			{
				if (data.Length > maxInputBytes)
				{
					throw new global::com.evreren.jsafe.JSAFE_Exception("Data too long to sign: " + data.Length + " bytes, at most " + maxInputBytes + ".");
				}
				return cipher.ProcessBlock(data, 0, data.Length);
			}
			finally
			{
				global::System.Array.Clear(data, 0, data.Length);
			}
		}

		/// <summary>Drops the key and zeroes the buffered data; signInit must be called again.</summary>
		public void clearSensitiveData()
		{
			if (input != null)
			{
				wipe(input);
			}
			input = null;
			cipher = null;
		}

		private static void wipe(MemoryStream stream)
		{
			global::System.Array.Clear(stream.GetBuffer(), 0, stream.GetBuffer().Length);
		}
	}
}
