namespace com.evreren.jsafe
{
	/// <summary>
	/// The RC5 block cipher, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_RC5 : global::java.lang.Object
	{
	}
}
