namespace com.evreren.jsafe
{
	/// <summary>
	/// A DESX key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_DESXKey : global::java.lang.Object
	{
	}
}
