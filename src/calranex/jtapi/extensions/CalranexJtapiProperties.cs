namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The settings of this implementation.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexJtapiProperties.java")]
	public interface CalranexJtapiProperties
	{
	}
}
