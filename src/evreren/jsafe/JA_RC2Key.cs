namespace com.evreren.jsafe
{
	/// <summary>
	/// An RC2 key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_RC2Key : global::java.lang.Object
	{
	}
}
