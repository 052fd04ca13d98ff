namespace com.evreren.jsafe
{
	/// <summary>
	/// AES with a 256-bit key, the "AES256" of JA_ParseSym.
	/// </summary>
	internal sealed class JA_AES256 : global::java.lang.Object
	{
	}
}
