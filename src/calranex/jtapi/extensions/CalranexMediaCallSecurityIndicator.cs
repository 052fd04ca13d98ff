namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The security state of the media of one call on a terminal.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMediaCallSecurityIndicator.java")]
	public interface CalranexMediaCallSecurityIndicator
	{
	}
}
