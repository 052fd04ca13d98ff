namespace com.evreren.jsafe
{
	/// <summary>
	/// An RC5 key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_RC5Key : global::java.lang.Object
	{
	}
}
