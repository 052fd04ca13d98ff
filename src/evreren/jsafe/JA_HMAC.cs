namespace com.evreren.jsafe
{
	/// <summary>
	/// The HMAC message authentication code, as JA_ParseMAC names it; its digest follows it in
	/// the transformation.
	/// </summary>
	internal sealed class JA_HMAC : global::java.lang.Object
	{
	}
}
