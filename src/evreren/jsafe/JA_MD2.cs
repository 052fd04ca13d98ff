namespace com.evreren.jsafe
{
	/// <summary>
	/// The MD2 digest, as JA_ParseDigest, JA_ParseSign, JA_ParseSym and JA_ParseRandom name it.
	/// </summary>
	internal sealed class JA_MD2 : global::java.lang.Object
	{
	}
}
