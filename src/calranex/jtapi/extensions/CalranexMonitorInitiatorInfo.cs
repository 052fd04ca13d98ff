namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The party that monitors a call: its address, terminal name, call leg, monitor type and tone
	/// direction.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMonitorInitiatorInfo.java")]
	public interface CalranexMonitorInitiatorInfo
	{
		CalranexAddress getAddress();
		string getTerminalName();
		int getMonitorInitiatorCallLegHandle();
		int getMonitorType();
		int getToneDirection();
	}
}
