namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #5 v1 password-based encryption, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_PKCS5PBE : global::java.lang.Object
	{
	}
}
