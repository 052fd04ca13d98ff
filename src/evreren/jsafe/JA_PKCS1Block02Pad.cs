namespace com.evreren.jsafe
{
	/// <summary>
	/// PKCS #1 v1.5 padding of block type 02 (random nonzero bytes), as JA_ParseAsym names it.
	/// </summary>
	internal sealed class JA_PKCS1Block02Pad : global::java.lang.Object
	{
	}
}
