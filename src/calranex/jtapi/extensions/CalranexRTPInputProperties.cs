namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The properties of an RTP stream the terminal receives.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRTPInputProperties.java")]
	public interface CalranexRTPInputProperties
	{
		java.net.InetAddress getLocalAddress();

		int getLocalPort();
	}
}
