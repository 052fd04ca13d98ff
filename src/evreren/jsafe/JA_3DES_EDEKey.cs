namespace com.evreren.jsafe
{
	/// <summary>
	/// A triple DES key, as JA_ParseSecretKey names it.
	/// </summary>
	internal sealed class JA_3DES_EDEKey : global::java.lang.Object
	{
	}
}
