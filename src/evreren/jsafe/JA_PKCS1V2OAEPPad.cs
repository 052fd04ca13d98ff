namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #1 v2 OAEP padding, as JA_ParseAsym names it; its digest, mask generation and
	/// parameter source follow it in the transformation.
	/// </summary>
	internal sealed class JA_PKCS1V2OAEPPad : global::java.lang.Object
	{
	}
}
