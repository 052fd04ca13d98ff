namespace com.evreren.jsafe
{
	/// <summary>
	/// Algorithm parameters for a key-pair generation; RSA takes none, so callers pass null.
	/// </summary>
	public class JSAFE_Parameters : global::java.lang.Object
	{
	}
}
