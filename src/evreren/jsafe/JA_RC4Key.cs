namespace com.evreren.jsafe
{
	/// <summary>
	/// An RC4 key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_RC4Key : global::java.lang.Object
	{
	}
}
