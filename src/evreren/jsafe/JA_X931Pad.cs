namespace com.evreren.jsafe
{
	/// <summary>
	/// ANSI X9.31 padding, as JA_ParseAsym and JA_ParseSign name it.
	/// </summary>
	internal sealed class JA_X931Pad : global::java.lang.Object
	{
	}
}
