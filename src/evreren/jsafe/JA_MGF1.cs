namespace com.evreren.jsafe
{
	/// <summary>
	/// The MGF1 mask generation function of OAEP, as JA_ParseAsym names it.
	/// </summary>
	internal sealed class JA_MGF1 : global::java.lang.Object
	{
	}
}
