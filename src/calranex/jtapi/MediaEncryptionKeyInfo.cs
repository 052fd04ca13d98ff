using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The key material of an encrypted RTP stream, copied from the device's key event: algorithm
	/// ID, key and salt lengths, key and salt bytes, whether an MKI is present and the key
	/// derivation rate. The byte arrays are kept as given, not copied.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMediaEncryptionKeyInfo" })]
	[SourceFile("CTQF")]
	public sealed class MediaEncryptionKeyInfo : java.lang.Object, com.calranex.jtapi.extensions.CalranexMediaEncryptionKeyInfo
	{
		internal int algorithmID;

		internal int keyLength;

		internal int saltLength;

		internal byte[] key;

		internal byte[] salt;

		internal int isMKIPresent;

		internal int keyDerivationRate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MediaEncryptionKeyInfo(int algorithmID, int keyLength, int saltLength, byte[] key, byte[] salt, int isMKIPresent, int keyDerivationRate)
		{
			this.algorithmID = algorithmID;
			this.keyLength = keyLength;
			this.saltLength = saltLength;
			this.key = key;
			this.salt = salt;
			this.isMKIPresent = isMKIPresent;
			this.keyDerivationRate = keyDerivationRate;
		}
	}
}
