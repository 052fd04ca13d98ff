using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;

namespace com.evreren.jsafe
{
	/// <summary>
	/// The SHA-1 digest, as JA_ParseDigest, JA_ParseSign, JA_ParseAsym, JA_ParseMAC, JA_ParseSym
	/// and JA_ParseRandom name it: BouncyCastle's Sha1Digest.
	/// </summary>
	internal sealed class JA_SHA1 : global::java.lang.Object
	{
		/// <summary>A new SHA-1 digest.</summary>
		internal IDigest getDigest()
		{
			return new Sha1Digest();
		}
	}
}
