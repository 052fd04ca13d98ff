namespace com.evreren.jsafe
{
	/// <summary>
	/// The ANSI X9.31 random generator, as JA_ParseRandom names it.
	/// </summary>
	internal sealed class JA_X931Random : global::java.lang.Object
	{
	}
}
