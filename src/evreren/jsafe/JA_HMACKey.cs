namespace com.evreren.jsafe
{
	/// <summary>
	/// An HMAC key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_HMACKey : global::java.lang.Object
	{
	}
}
