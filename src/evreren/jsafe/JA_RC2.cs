namespace com.evreren.jsafe
{
	/// <summary>
	/// The RC2 block cipher, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_RC2 : global::java.lang.Object
	{
	}
}
