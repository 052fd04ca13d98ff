namespace com.evreren.jsafe
{
	/// <summary>
	/// Diffie-Hellman key agreement, as JA_ParseKeyAgree names it.
	/// </summary>
	internal sealed class JA_DH : global::java.lang.Object
	{
	}
}
