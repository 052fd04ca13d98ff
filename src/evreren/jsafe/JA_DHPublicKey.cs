namespace com.evreren.jsafe
{
	/// <summary>
	/// A Diffie-Hellman public key, as JA_ParsePublicKey names it.
	/// </summary>
	internal sealed class JA_DHPublicKey : global::java.lang.Object
	{
	}
}
