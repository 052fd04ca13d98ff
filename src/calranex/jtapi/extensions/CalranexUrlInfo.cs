namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The URL of a party: user, host, port, transport type and URL type.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexUrlInfo.java")]
	public interface CalranexUrlInfo
	{
		string getHost();
		int getPort();
		int getTransportType();
		int getUrlType();
		string getUser();
	}
}
