namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// One flag per terminal event type; a terminal delivers the events whose flag is set.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermEvFilter.java")]
	public interface CalranexTermEvFilter
	{
		bool getButtonPressedEnabled();
		bool getDeviceDataEnabled();
		bool getRTPEventsEnabled();
		bool getRTPKeyEventsEnabled();
		bool getSnapshotEnabled();
		bool getDeviceStateActiveEvFilter();
		bool getDeviceStateAlertingEvFilter();
		bool getDeviceStateHeldEvFilter();
		bool getDeviceStateIdleEvFilter();
		bool getDeviceStateWhisperEvFilter();
		bool getDNDChangedEvFilter();
		bool getDNDOptionChangedEvFilter();
	}
}
