namespace com.evreren.jsafe
{
	/// <summary>
	/// The parser of one kind of transformation (JA_ParseSym, JA_ParseSign, ...), which
	/// JA_ParseTransformation picks by kind.
	/// </summary>
	internal interface JA_ParseSpecificTrans
	{
		/// <summary>
		/// The algorithm object that tokens[index] names at that position of the transformation
		/// tokens, or null when the token names none there.
		/// </summary>
		object getJavaObject(string[] tokens, int index, string classPrefix, string[] options);
	}
}
