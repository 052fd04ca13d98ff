namespace com.evreren.jsafe
{
	/// <summary>
	/// A Diffie-Hellman key-pair generator, as JA_ParseKeyPair names it.
	/// </summary>
	internal sealed class JA_DHKeyPair : global::java.lang.Object
	{
	}
}
