namespace com.evreren.jsafe
{
	/// <summary>
	/// A DES key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_DESKey : global::java.lang.Object
	{
	}
}
