namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Marks the events that report an address or terminal going out of service.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexOutOfServiceEv.java")]
	public interface CalranexOutOfServiceEv
	{
	}
}
