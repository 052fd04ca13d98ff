using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Modes;

namespace com.evreren.jsafe
{
	/// <summary>
	/// Cipher block chaining mode, as JA_ParseSym names it: BouncyCastle's CbcBlockCipher.
	/// </summary>
	internal sealed class JA_CBC : global::java.lang.Object
	{
		/// <summary>The block cipher engine run in CBC mode; the IV comes with its key.</summary>
		internal IBlockCipherMode getMode(IBlockCipher engine)
		{
			return new CbcBlockCipher(engine);
		}
	}
}
