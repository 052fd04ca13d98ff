namespace com.evreren.jsafe
{
	/// <summary>
	/// Triple DES in encrypt-decrypt-encrypt form, as JA_ParseSym names it.
	/// </summary>
	internal sealed class JA_3DES_EDE : global::java.lang.Object
	{
	}
}
