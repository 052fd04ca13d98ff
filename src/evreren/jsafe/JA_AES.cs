using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The AES block cipher with a key of any of its sizes, the bare "AES" of JA_ParseSym:
	/// BouncyCastle's AesEngine.
	/// </summary>
	internal sealed class JA_AES : global::java.lang.Object
	{
		/// <summary>A new AES engine; its key (16, 24 or 32 bytes) sets the size.</summary>
		internal IBlockCipher getEngine()
		{
			return new AesEngine();
		}
	}
}
