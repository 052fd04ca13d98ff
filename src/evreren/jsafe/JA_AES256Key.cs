namespace com.evreren.jsafe
{
	/// <summary>
	/// A 256-bit AES key, the "AES256" of JA_ParseSecretKey.
	/// </summary>
	internal sealed class JA_AES256Key : global::java.lang.Object
	{
	}
}
