using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.X509;

namespace com.evreren.jsafe
{
	/// <summary>
	/// An RSA public key, exported as "RSAPublicKeyBER": the DER X.509 SubjectPublicKeyInfo.
	/// </summary>
	public class JSAFE_PublicKey : global::com.evreren.jsafe.JSAFE_Key
	{
		private const string RSA_PUBLIC_KEY_BER = "RSAPublicKeyBER";

		private readonly RsaKeyParameters key;

		internal JSAFE_PublicKey(RsaKeyParameters key)
		{
			this.key = key;
		}

		internal RsaKeyParameters getKeyParameters()
		{
			return key;
		}

		public override string[] getSupportedGetFormats()
		{
			return new string[] { RSA_PUBLIC_KEY_BER };
		}

		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public override byte[][] getKeyData(string format)
		{
			if (string.CompareOrdinal(format, RSA_PUBLIC_KEY_BER) != 0)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Unsupported key format: " + format);
			}
			// AlgorithmIdentifier rsaEncryption (with NULL parameters) and the BIT STRING of the
			// PKCS #1 RSAPublicKey { modulus, publicExponent }.
			return new byte[][] { SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(key).GetDerEncoded() };
		}
	}
}
