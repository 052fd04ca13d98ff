namespace com.evreren.jsafe
{
	/// <summary>
	/// The MD5 digest, as JA_ParseDigest, JA_ParseSign, JA_ParseMAC, JA_ParseSym and JA_ParseRandom name it.
	/// </summary>
	internal sealed class JA_MD5 : global::java.lang.Object
	{
	}
}
