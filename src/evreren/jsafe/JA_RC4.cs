namespace com.evreren.jsafe
{
	/// <summary>
	/// The RC4 stream cipher, as JA_ParseSym names it (alone, or after a digest in a password-based form).
	/// </summary>
	internal sealed class JA_RC4 : global::java.lang.Object
	{
	}
}
