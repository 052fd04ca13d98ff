using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;

namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #1 v1.5 padding of block type 01 (FF bytes), as JA_ParseSign and JA_ParseAsym name it:
	/// BouncyCastle's Pkcs1Encoding, which pads with type 01 under a private key.
	/// </summary>
	internal sealed class JA_PKCS1Block01Pad : global::java.lang.Object
	{
		/// <summary>engine with this padding.</summary>
		internal IAsymmetricBlockCipher getEncoding(IAsymmetricBlockCipher engine)
		{
			return new Pkcs1Encoding(engine);
		}
	}
}
