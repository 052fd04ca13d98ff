namespace com.evreren.jsafe
{
	/// <summary>
	/// No digest: a signature of this kind signs the data as given (JA_ParseSign, JA_ParseRandom).
	/// </summary>
	internal sealed class JA_NoDigest : global::java.lang.Object
	{
	}
}
