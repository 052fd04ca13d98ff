namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The properties of an RTP stream the terminal sends.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPOutputProperties.java")]
	public interface CalranexRTPOutputProperties
	{
		java.net.InetAddress getRemoteAddress();

		int getRemotePort();
	}
}
