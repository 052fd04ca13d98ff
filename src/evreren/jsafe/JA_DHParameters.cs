namespace com.evreren.jsafe
{
	/// <summary>
	/// Diffie-Hellman parameters, as JA_ParseParams names them.
	/// </summary>
	internal sealed class JA_DHParameters : global::java.lang.Object
	{
	}
}
