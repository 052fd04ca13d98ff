namespace com.evreren.jsafe
{
	/// <summary>
	/// A key of the toolkit, whose data is exported by format name.
	/// </summary>
	public abstract class JSAFE_Key : global::java.lang.Object
	{
		/// <summary>The names of the formats getKeyData takes.</summary>
		public abstract string[] getSupportedGetFormats();

		/// <summary>
		/// The key's data in the named format; a format not in getSupportedGetFormats raises
		/// JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		public abstract byte[][] getKeyData(string format);
	}
}
