namespace com.evreren.jsafe
{
	/// <summary>
	/// AES with a 192-bit key, the "AES192" of JA_ParseSym.
	/// </summary>
	internal sealed class JA_AES192 : global::java.lang.Object
	{
	}
}
