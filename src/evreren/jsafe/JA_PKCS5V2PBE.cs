namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #5 v2 password-based encryption, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_PKCS5V2PBE : global::java.lang.Object
	{
	}
}
