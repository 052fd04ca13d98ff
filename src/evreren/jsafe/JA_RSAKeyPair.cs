using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;

namespace com.evreren.jsafe
{
	/// <summary>
	/// An RSA key-pair generator, as JA_ParseKeyPair names it: BouncyCastle's RsaKeyPairGenerator.
	/// </summary>
	internal sealed class JA_RSAKeyPair : global::java.lang.Object
	{
		/// <summary>A new generator, to be initialised with RsaKeyGenerationParameters.</summary>
		internal IAsymmetricCipherKeyPairGenerator getGenerator()
		{
			return new RsaKeyPairGenerator();
		}
	}
}
