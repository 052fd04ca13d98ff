namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Named by the address code; it declares nothing.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexForwarding.java")]
	public interface CalranexForwarding
	{
	}
}
