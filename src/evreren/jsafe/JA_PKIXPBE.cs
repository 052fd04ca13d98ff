namespace com.evreren.jsafe
{
	/// <summary>
	/// The PKIX password-based MAC, as JA_ParseMAC names it (for "PKIXPBE" and "PKCS5V2PBE").
	/// </summary>
	internal sealed class JA_PKIXPBE : global::java.lang.Object
	{
	}
}
