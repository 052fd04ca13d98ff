namespace com.evreren.jsafe
{
	/// <summary>
	/// Cipher feedback mode, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_CFB : global::java.lang.Object
	{
	}
}
