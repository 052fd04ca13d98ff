namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #12 password-based encryption or MAC, as JA_ParseSym and JA_ParseMAC name it.
	/// </summary>
	internal sealed class JA_PKCS12PBE : global::java.lang.Object
	{
	}
}
