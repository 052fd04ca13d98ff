namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The recorder of a call: its address, terminal name and recording type.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexRecorderInfo.java")]
	public interface CalranexRecorderInfo
	{
		CalranexAddress getAddress();
		string getTerminalName();
		int getRecordingType();
	}
}
