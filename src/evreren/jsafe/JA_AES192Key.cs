namespace com.evreren.jsafe
{
	/// <summary>
	/// A 192-bit AES key, the "AES192" of JA_ParseSecretKey.
	/// </summary>
	internal sealed class JA_AES192Key : global::java.lang.Object
	{
	}
}
