namespace com.evreren.jsafe
{
	/// <summary>
	/// Output feedback mode, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_OFB : global::java.lang.Object
	{
	}
}
