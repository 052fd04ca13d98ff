namespace com.evreren.jsafe
{
	/// <summary>
	/// No padding, as JA_ParseSym, JA_ParseAsym and JA_ParseSign name it.
	/// </summary>
	internal sealed class JA_NoPad : global::java.lang.Object
	{
	}
}
