/*
 * Holds a terminal's event filter as twelve independent boolean flags, each with a getter and a
 * setter, so callers can record which kinds of terminal event are on. A new filter has only RTP
 * events on and every other flag off. Two filters compare flag by flag through the interface
 * getters. cloneFilter builds a fresh filter and then overwrites all twelve of its flags from this
 * one through copyFrom, so the copy shares no state with the source.
 */
using System;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;

namespace com.calranex.jtapi {
	
	public class CalranexTermEvFilterImpl : java.lang.Object, CalranexTermEvFilter {
		
		
		/// <summary>
		/// The constructor does not set this field, so it starts false by C# default, as do
		/// buttonPressedEnabled, snapshotEnabled and rtpKeyEventsEnabled.
		/// </summary>
		private bool deviceDataEnabled;
		
		
		private bool buttonPressedEnabled;
		
		
		/// <summary>
		/// This is the only flag the constructor turns on.
		/// </summary>
		private bool rtpEventsEnabled;
		
		
		private bool snapshotEnabled;
		
		
		private bool rtpKeyEventsEnabled;
		
		
		/// <summary>
		/// The constructor sets this flag and the six after it to false explicitly, which is the
		/// same value they would have by default.
		/// </summary>
		private bool deviceStateActiveEvFilter;
		
		
		private bool deviceStateHeldEvFilter;
		
		
		private bool deviceStateAlertingEvFilter;
		
		
		private bool deviceStateIdleEvFilter;
		
		
		private bool deviceStateWhisperEvFilter;
		
		
		private bool dndChangedEvFilter;
		
		
		private bool dndOptionChangedEvFilter;
		
		
		/// <summary>
		/// After construction, getRTPEventsEnabled returns true and every other getter returns
		/// false until a setter or copyFrom changes them.
		/// </summary>
		public CalranexTermEvFilterImpl() {
			rtpEventsEnabled = true;
			deviceStateActiveEvFilter = false;
			deviceStateHeldEvFilter = false;
			deviceStateAlertingEvFilter = false;
			deviceStateIdleEvFilter = false;
			deviceStateWhisperEvFilter = false;
			dndChangedEvFilter = false;
			dndOptionChangedEvFilter = false;
		}
		
		public bool getDeviceDataEnabled() {
			return deviceDataEnabled;
		}
		
		
		public bool getButtonPressedEnabled() {
			return buttonPressedEnabled;
		}
		
		
		public bool getRTPEventsEnabled() {
			return rtpEventsEnabled;
		}
		
		
		public bool getSnapshotEnabled() {
			return snapshotEnabled;
		}
		
		
		public bool getRTPKeyEventsEnabled() {
			return rtpKeyEventsEnabled;
		}
		
		
		public bool getDeviceStateActiveEvFilter() {
			return deviceStateActiveEvFilter;
		}
		
		
		public bool getDeviceStateHeldEvFilter() {
			return deviceStateHeldEvFilter;
		}
		
		
		public bool getDeviceStateAlertingEvFilter() {
			return deviceStateAlertingEvFilter;
		}
		
		
		public bool getDeviceStateIdleEvFilter() {
			return deviceStateIdleEvFilter;
		}
		
		
		public bool getDeviceStateWhisperEvFilter() {
			return deviceStateWhisperEvFilter;
		}
		
		
		public bool getDNDChangedEvFilter() {
			return dndChangedEvFilter;
		}
		
		
		public bool getDNDOptionChangedEvFilter() {
			return dndOptionChangedEvFilter;
		}
		
		/// <summary>
		/// Compares flag by flag through the other filter's getters, so any CalranexTermEvFilter
		/// implementation can be compared, not just this class. A null argument gives false.
		/// </summary>
		public bool equals(CalranexTermEvFilter ctef) {
			if (ctef == null)
				return false;
			if (deviceDataEnabled != ctef.getDeviceDataEnabled())
				return false;
			if (buttonPressedEnabled != ctef.getButtonPressedEnabled())
				return false;
			if (rtpEventsEnabled != ctef.getRTPEventsEnabled())
				return false;
			if (rtpKeyEventsEnabled != ctef.getRTPKeyEventsEnabled())
				return false;
			if (snapshotEnabled != ctef.getSnapshotEnabled())
				return false;
			if (deviceStateActiveEvFilter != ctef.getDeviceStateActiveEvFilter())
				return false;
			if (deviceStateHeldEvFilter != ctef.getDeviceStateHeldEvFilter())
				return false;
			if (deviceStateAlertingEvFilter != ctef.getDeviceStateAlertingEvFilter())
				return false;
			if (deviceStateIdleEvFilter != ctef.getDeviceStateIdleEvFilter())
				return false;
			if (deviceStateWhisperEvFilter != ctef.getDeviceStateWhisperEvFilter())
				return false;
			if (dndChangedEvFilter != ctef.getDNDChangedEvFilter())
				return false;
			if (dndOptionChangedEvFilter != ctef.getDNDOptionChangedEvFilter())
				return false;
			// Reached only when all twelve flags match.
			return true;
		}
		
		/// <summary>
		/// Overwrites all twelve flags with the other filter's values, read through its getters.
		/// ctef must be non-null because its getters are called without a check. Only bools are
		/// copied, so the two filters stay independent afterward.
		/// </summary>
		internal void copyFrom(CalranexTermEvFilter ctef) {
			deviceDataEnabled = ctef.getDeviceDataEnabled();
			buttonPressedEnabled = ctef.getButtonPressedEnabled();
			rtpEventsEnabled = ctef.getRTPEventsEnabled();
			snapshotEnabled = ctef.getSnapshotEnabled();
			rtpKeyEventsEnabled = ctef.getRTPKeyEventsEnabled();
			deviceStateActiveEvFilter = ctef.getDeviceStateActiveEvFilter();
			deviceStateHeldEvFilter = ctef.getDeviceStateHeldEvFilter();
			deviceStateAlertingEvFilter = ctef.getDeviceStateAlertingEvFilter();
			deviceStateIdleEvFilter = ctef.getDeviceStateIdleEvFilter();
			deviceStateWhisperEvFilter = ctef.getDeviceStateWhisperEvFilter();
			dndChangedEvFilter = ctef.getDNDChangedEvFilter();
			dndOptionChangedEvFilter = ctef.getDNDOptionChangedEvFilter();
		}
		
		public CalranexTermEvFilterImpl cloneFilter() {
			// The constructor's defaults do not matter here, because copyFrom replaces every flag.
			CalranexTermEvFilterImpl termEvFilterImpl = new CalranexTermEvFilterImpl();
			// After this, equals on the copy with this filter returns true, and a later setter
			// call on either filter leaves the other unchanged.
			termEvFilterImpl.copyFrom(this);
			return termEvFilterImpl;
		}
		
		public void setDNDChangedEvFilter(bool enabled) {
			// The round trip through an int stores enabled unchanged, and each setter below
			// repeats the same pattern.
			int num = enabled ? 1 : 0;
			dndChangedEvFilter = num != 0;
		}
		
		public void setDeviceDataEnabled(bool enabled) {
			int num = enabled ? 1 : 0;
			deviceDataEnabled = num != 0;
		}
		
		public void setButtonPressedEnabled(bool enabled) {
			int num = enabled ? 1 : 0;
			buttonPressedEnabled = num != 0;
		}
		
		public void setRTPEventsEnabled(bool enabled) {
			int num = enabled ? 1 : 0;
			rtpEventsEnabled = num != 0;
		}
		
		public void setSnapshotEnabled(bool enabled) {
			int num = enabled ? 1 : 0;
			snapshotEnabled = num != 0;
		}
		
		public void setRTPKeyEventsEnabled(bool enabled) {
			int num = enabled ? 1 : 0;
			rtpKeyEventsEnabled = num != 0;
		}
		
		public void setDeviceStateActiveEvFilter(bool enabled) {
			int num = enabled ? 1 : 0;
			deviceStateActiveEvFilter = num != 0;
		}
		
		public void setDeviceStateHeldEvFilter(bool enabled) {
			int num = enabled ? 1 : 0;
			deviceStateHeldEvFilter = num != 0;
		}
		
		public void setDeviceStateAlertingEvFilter(bool enabled) {
			int num = enabled ? 1 : 0;
			deviceStateAlertingEvFilter = num != 0;
		}
		
		public void setDeviceStateIdleEvFilter(bool enabled) {
			int num = enabled ? 1 : 0;
			deviceStateIdleEvFilter = num != 0;
		}
		
		public void setDeviceStateWhisperEvFilter(bool enabled) {
			int num = enabled ? 1 : 0;
			deviceStateWhisperEvFilter = num != 0;
		}
		
		public void setDNDOptionChangedEvFilter(bool enabled) {
			int num = enabled ? 1 : 0;
			dndOptionChangedEvFilter = num != 0;
		}
	}
}
