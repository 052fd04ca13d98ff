namespace com.evreren.jsafe
{
	/// <summary>
	/// An RSA public key, as JA_ParsePublicKey names it.
	/// </summary>
	internal sealed class JA_RSAPublicKey : global::java.lang.Object
	{
	}
}
