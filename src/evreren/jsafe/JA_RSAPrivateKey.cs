namespace com.evreren.jsafe
{
	/// <summary>
	/// An RSA private key, as JA_ParsePrivateKey names it.
	/// </summary>
	internal sealed class JA_RSAPrivateKey : global::java.lang.Object
	{
	}
}
