namespace com.evreren.jsafe
{
	/// <summary>
	/// DSA domain parameters, as JA_ParseParams names them.
	/// </summary>
	internal sealed class JA_DSAParameters : global::java.lang.Object
	{
	}
}
