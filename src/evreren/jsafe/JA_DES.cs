namespace com.evreren.jsafe
{
	/// <summary>
	/// The DES block cipher, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_DES : global::java.lang.Object
	{
	}
}
