namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A JTAPI exception of this implementation, which carries an error code.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexJtapiException.java")]
	public interface CalranexJtapiException
	{
		int getErrorCode();
	}
}
