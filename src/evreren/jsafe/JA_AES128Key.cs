namespace com.evreren.jsafe
{
	/// <summary>
	/// A 128-bit AES key, the "AES128" of JA_ParseSecretKey.
	/// </summary>
	internal sealed class JA_AES128Key : global::java.lang.Object
	{
	}
}
