namespace com.evreren.jsafe
{
	/// <summary>
	/// The DSA signature algorithm, as JA_ParseSign names it.
	/// </summary>
	internal sealed class JA_DSA : global::java.lang.Object
	{
	}
}
