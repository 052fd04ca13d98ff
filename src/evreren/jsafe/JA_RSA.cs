using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The RSA algorithm, as JA_ParseAsym and JA_ParseSign name it: BouncyCastle's
	/// RsaBlindedEngine, whose private-key operation is blinded.
	/// </summary>
	internal sealed class JA_RSA : global::java.lang.Object
	{
		/// <summary>A new RSA engine, without padding.</summary>
		internal IAsymmetricBlockCipher getEngine()
		{
			return new RsaBlindedEngine();
		}
	}
}
