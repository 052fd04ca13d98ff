namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Names one RTP stream of a media terminal's call.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPHandle.java")]
	public interface CalranexRTPHandle
	{
	}
}
