namespace com.evreren.jsafe
{
	/// <summary>
	/// An RC6 key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_RC6Key : global::java.lang.Object
	{
	}
}
