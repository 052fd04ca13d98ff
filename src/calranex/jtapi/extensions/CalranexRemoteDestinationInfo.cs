namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// One remote destination of a remote terminal: its name, number and whether it is the active one.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRemoteDestinationInfo.java")]
	public interface CalranexRemoteDestinationInfo
	{
		bool getIsActiveRD();
		string getRemoteDestinationName();
		string getRemoteDestinationNumber();
	}
}
