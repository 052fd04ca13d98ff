/*
 * Seven boolean get and set pairs, one per address event type: park status, the two intercom
 * events, recording config, pickup group, monitoring terminated and voicemail pilot. Address
 * events such as in-service or auto-accept status have no flag here.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrEvFilter.java")]
	public interface CalranexAddrEvFilter
	{
		bool getCalranexAddrParkStatusEvFilter();
		void setCalranexAddrParkStatusEvFilter(bool b);
		bool getCalranexAddrIntercomInfoChangedEvFilter();
		void setCalranexAddrIntercomInfoChangedEvFilter(bool b);
		bool getCalranexAddrIntercomInfoRestorationFailedEvFilter();
		void setCalranexAddrIntercomInfoRestorationFailedEvFilter(bool b);
		bool getCalranexAddrRecordingConfigChangedEvFilter();
		void setCalranexAddrRecordingConfigChangedEvFilter(bool b);
		bool getCalranexAddrPickupGroupChangedEvFilter();
		void setCalranexAddrPickupGroupChangedEvFilter(bool b);
		bool getCalranexAddrMonitoringTerminatedEvFilter();
		void setCalranexAddrMonitoringTerminatedEvFilter(bool b);
		
		/// <summary>
		/// Declared setter-first, the reverse of the pairs above; this order has no effect, and an
		/// implementation must still supply both.
		/// </summary>
		void setCalranexAddrVoiceMailPilotChangedEvFilter(bool b);
		bool getCalranexAddrVoiceMailPilotChangedEvFilter();
	}
}
