namespace com.evreren.jsafe
{
	/// <summary>
	/// AES with a 128-bit key, the "AES128" of JA_ParseSym.
	/// </summary>
	internal sealed class JA_AES128 : global::java.lang.Object
	{
	}
}
