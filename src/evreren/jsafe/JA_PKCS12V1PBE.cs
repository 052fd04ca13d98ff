namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #12 v1 password-based encryption or MAC, as JA_ParseSym and JA_ParseMAC name it.
	/// </summary>
	internal sealed class JA_PKCS12V1PBE : global::java.lang.Object
	{
	}
}
