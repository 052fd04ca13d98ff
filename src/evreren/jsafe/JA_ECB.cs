namespace com.evreren.jsafe
{
	/// <summary>
	/// Electronic codebook mode, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_ECB : global::java.lang.Object
	{
	}
}
