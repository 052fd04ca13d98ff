using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;

namespace com.evreren.jsafe
{
	/// <summary>
	/// An RSA private key, exported as "RSAPrivateKeyBER": the DER PKCS #8 PrivateKeyInfo.
	/// </summary>
	public class JSAFE_PrivateKey : global::com.evreren.jsafe.JSAFE_Key
	{
		private const string RSA_PRIVATE_KEY_BER = "RSAPrivateKeyBER";

		private RsaPrivateCrtKeyParameters key;

		internal JSAFE_PrivateKey(RsaPrivateCrtKeyParameters key)
		{
			this.key = key;
		}

		/// <summary>The key parameters; a key whose data was cleared raises JSAFE_InvalidUseException.</summary>
		internal RsaPrivateCrtKeyParameters getKeyParameters()
		{
			if (key == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_InvalidUseException("The private key data was cleared.");
			}
			return key;
		}

		public override string[] getSupportedGetFormats()
		{
			return new string[] { RSA_PRIVATE_KEY_BER };
		}

		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public override byte[][] getKeyData(string format)
		{
			if (string.CompareOrdinal(format, RSA_PRIVATE_KEY_BER) != 0)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Unsupported key format: " + format);
			}
			// Version 0, AlgorithmIdentifier rsaEncryption and the OCTET STRING of the PKCS #1
			// RSAPrivateKey with its CRT values: what java.security.spec.PKCS8EncodedKeySpec takes.
			return new byte[][] { PrivateKeyInfoFactory.CreatePrivateKeyInfo(getKeyParameters()).GetDerEncoded() };
		}

		/// <summary>
		/// Drops the key: BouncyCastle's big integers are immutable and can't be wiped, so the key
		/// is released to the collector and any later use raises JSAFE_InvalidUseException.
		/// </summary>
		public void clearSensitiveData()
		{
			key = null;
		}
	}
}
