namespace com.evreren.jsafe
{
	/// <summary>
	/// The DESX block cipher (DES with input and output whitening), as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_DESX : global::java.lang.Object
	{
	}
}
