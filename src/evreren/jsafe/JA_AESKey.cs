namespace com.evreren.jsafe
{
	/// <summary>
	/// An AES key of any of its sizes, the "AES" of JA_ParseSecretKey.
	/// </summary>
	internal sealed class JA_AESKey : global::java.lang.Object
	{
	}
}
