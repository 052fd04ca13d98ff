namespace com.evreren.jsafe
{
	/// <summary>
	/// A DSA key-pair generator, as JA_ParseKeyPair names it.
	/// </summary>
	internal sealed class JA_DSAKeyPair : global::java.lang.Object
	{
	}
}
