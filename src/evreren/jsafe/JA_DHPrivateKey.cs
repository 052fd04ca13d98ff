namespace com.evreren.jsafe
{
	/// <summary>
	/// A Diffie-Hellman private key, as JA_ParsePrivateKey names it.
	/// </summary>
	internal sealed class JA_DHPrivateKey : global::java.lang.Object
	{
	}
}
