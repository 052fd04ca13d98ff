namespace com.evreren.jsafe
{
	/// <summary>
	/// A DSA public key, as JA_ParsePublicKey names it.
	/// </summary>
	internal sealed class JA_DSAPublicKey : global::java.lang.Object
	{
	}
}
