namespace com.evreren.jsafe
{
	/// <summary>
	/// A DSA private key, as JA_ParsePrivateKey names it.
	/// </summary>
	internal sealed class JA_DSAPrivateKey : global::java.lang.Object
	{
	}
}
