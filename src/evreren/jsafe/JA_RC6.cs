namespace com.evreren.jsafe
{
	/// <summary>
	/// The RC6 block cipher, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_RC6 : global::java.lang.Object
	{
	}
}
