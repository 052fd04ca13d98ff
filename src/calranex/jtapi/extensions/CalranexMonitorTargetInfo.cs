namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The party whose call is monitored: its address, terminal name, call leg, monitor type and tone
	/// direction.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMonitorTargetInfo.java")]
	public interface CalranexMonitorTargetInfo
	{
		CalranexAddress getAddress();
		string getTerminalName();
		int getMonitorTargetCallLegHandle();
		int getMonitorType();
		int getToneDirection();
	}
}
