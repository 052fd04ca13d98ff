namespace com.evreren.jsafe
{
	/// <summary>
	/// RSA signatures of ANSI X9.31, as JA_ParseSign names it.
	/// </summary>
	internal sealed class JA_X931RSA : global::java.lang.Object
	{
	}
}
