using Org.BouncyCastle.Crypto.Paddings;

namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #5 padding of a block cipher, as JA_ParseSym names it: n bytes of value n fill the last
	/// block, for any block size, which is BouncyCastle's Pkcs7Padding.
	/// </summary>
	internal sealed class JA_PKCS5Padding : global::java.lang.Object
	{
		/// <summary>A new PKCS #5 padding.</summary>
		internal IBlockCipherPadding getPadding()
		{
			return new Pkcs7Padding();
		}
	}
}
