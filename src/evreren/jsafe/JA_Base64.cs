namespace com.evreren.jsafe
{
	/// <summary>
	/// Base64 recoding, as JA_ParseRecode names it.
	/// </summary>
	internal sealed class JA_Base64 : global::java.lang.Object
	{
	}
}
