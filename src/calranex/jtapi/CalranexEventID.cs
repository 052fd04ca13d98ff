/*
 * Defines the numeric identifiers of the extension events twice: as constants on the
 * CalranexEventID interface, and again in the nested __Fields class with the same names and
 * values. The names fall into subject groups: provider and restriction, terminal, address, call,
 * RTP and media, terminal connection, and connection. Each group sits in its own numeric band.
 * Each extension event interface repeats one of these values in its own ID constant; for example,
 * CalranexAddrParkStatusEv.ID is 1073750034, the value of CALRANEX_ADDR_PARK_STATUS_EV. Changing a
 * value here therefore means changing it in both lists, in the matching event interface and in
 * that interface's own __Fields copy.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFileAttribute("CalranexEventID.java")]
	public interface CalranexEventID
	{
		/// <summary>
		/// First band, for provider and restriction events. It starts at 1073741832 and has gaps:
		/// 1073741833 is followed by 1073741840, and 1073741849 by 1073741856. A test such as first
		/// &lt;= id &lt;= last would also admit unused values like 1073741834, so match ids against
		/// the constants themselves rather than against a range.
		/// </summary>
		public const int CALRANEX_PROV_FEATURE_UNREGISTERED_EV = 1073741832;
		
		public const int CALRANEX_RESTRICTED_EV = 1073741833;
		
		public const int CALRANEX_ADDR_RESTRICTED_EV = 1073741840;
		
		public const int CALRANEX_TERM_RESTRICTED_EV = 1073741841;
		
		public const int CALRANEX_ADDR_ACTIVATED_EV = 1073741842;
		
		public const int CALRANEX_TERM_ACTIVATED_EV = 1073741843;
		
		public const int CALRANEX_ADDR_ACTIVATED_ON_TERMINAL_EV = 1073741844;
		
		public const int CALRANEX_ADDR_RESTRICTED_ON_TERMINAL_EV = 1073741845;
		
		public const int CALRANEX_PROVIDER_CAPABILITY_CHANGED_EV = 1073741846;
		
		public const int CALRANEX_PROV_TERMINAL_CAPABILITY_CHANGED_EV = 1073741847;
		
		public const int CALRANEX_PROV_TERMINAL_REGISTERED_EV = 1073741848;
		
		public const int CALRANEX_PROV_TERMINAL_UNREGISTERED_EV = 1073741849;
		
		public const int CALRANEX_PROV_TERMINAL_REMOTE_DESTINATION_CHANGED_EV = 1073741856;
		
		public const int CALRANEX_PROV_TERMINAL_IP_ADDRESS_CHANGED_EV = 1073741857;
		
		/// <summary>
		/// Terminal band. It starts at 1073745921, and each later band starts exactly 4096 higher
		/// than the one before: 1073745921 + 4096 = 1073750017 for addresses, then 1073754113 for
		/// calls, 1073758209 for RTP and media, 1073762305 for terminal connections and 1073766401
		/// for connections. Inside this band the values jump from 1073745929 to 1073745936.
		/// </summary>
		public const int CALRANEX_TERM_CREATED_EV = 1073745921;
		
		public const int CALRANEX_TERM_DATA_EV = 1073745922;
		
		public const int CALRANEX_TERM_IN_SERVICE_EV = 1073745923;
		
		public const int CALRANEX_TERM_OUT_OF_SERVICE_EV = 1073745924;
		
		public const int CALRANEX_TERM_REMOVED_EV = 1073745925;
		
		/// <summary>
		/// The device-state values ACTIVE, ALERTING, HELD and IDLE run consecutively from
		/// 1073745926 to 1073745929, but WHISPER, also a device state, comes later at 1073745941.
		/// </summary>
		public const int CALRANEX_TERM_DEVICE_STATE_ACTIVE_EV = 1073745926;
		
		public const int CALRANEX_TERM_DEVICE_STATE_ALERTING_EV = 1073745927;
		
		public const int CALRANEX_TERM_DEVICE_STATE_HELD_EV = 1073745928;
		
		public const int CALRANEX_TERM_DEVICE_STATE_IDLE_EV = 1073745929;
		
		public const int CALRANEX_TERM_BUTTON_PRESSED_EV = 1073745936;
		
		public const int CALRANEX_TERM_REGISTRATION_FAILED_EV = 1073745937;
		
		public const int CALRANEX_TERM_SNAPSHOT_EV = 1073745938;
		
		public const int CALRANEX_TERM_SNAPSHOT_COMPLETED_EV = 1073745939;
		
		public const int CALRANEX_TERM_DND_STATUS_CHANGED_EV = 1073745940;
		
		public const int CALRANEX_TERM_DEVICE_STATE_WHISPER_EV = 1073745941;
		
		public const int CALRANEX_TERM_DND_OPTION_CHANGED_EV = 1073745942;
		
		/// <summary>
		/// Address band, from 1073750017 up to 1073750036, with no values between 1073750026 and
		/// 1073750032. Declaration order here does not follow value order; see
		/// CALRANEX_ADDR_MONITORING_TERMINATED_EV below.
		/// </summary>
		public const int CALRANEX_ADDR_CREATED_EV = 1073750017;
		
		public const int CALRANEX_ADDR_IN_SERVICE_EV = 1073750018;
		
		public const int CALRANEX_ADDR_OUT_OF_SERVICE_EV = 1073750019;
		
		public const int CALRANEX_ADDR_REMOVED_EV = 1073750020;
		
		/// <summary>
		/// Has neither an ADDR nor a TERM prefix, yet its value lies in the address band between
		/// CALRANEX_ADDR_REMOVED_EV and CALRANEX_ADDR_ADDED_TO_TERMINAL_EV.
		/// CalranexAddrOutOfServiceEv carries CALRANEX_ADDR_OUT_OF_SERVICE_EV, 1073750019, not this
		/// value.
		/// </summary>
		public const int CALRANEX_OUT_OF_SERVICE_EV = 1073750021;
		
		public const int CALRANEX_ADDR_ADDED_TO_TERMINAL_EV = 1073750022;
		
		public const int CALRANEX_ADDR_REMOVED_FROM_TERMINAL_EV = 1073750023;
		
		public const int CALRANEX_ADDR_AUTO_ACCEPT_STATUS_CHANGED_EV = 1073750024;
		
		public const int CALRANEX_ADDR_INTERCOM_INFO_CHANGED_EV = 1073750025;
		
		public const int CALRANEX_ADDR_INTERCOM_INFO_RESTORATION_FAILED_EV = 1073750032;
		
		public const int CALRANEX_ADDR_RECORDING_CONFIG_CHANGED_EV = 1073750033;
		
		public const int CALRANEX_ADDR_PARK_STATUS_EV = 1073750034;
		
		public const int CALRANEX_ADDR_VOICEMAILPILOT_CHANGED_EV = 1073750035;
		
		public const int CALRANEX_ADDR_PICKUP_GROUP_CHANGED_EV = 1073750036;
		
		/// <summary>
		/// Declared last in the address group but valued 1073750026, which falls between
		/// CALRANEX_ADDR_INTERCOM_INFO_CHANGED_EV (1073750025) and
		/// CALRANEX_ADDR_INTERCOM_INFO_RESTORATION_FAILED_EV (1073750032). Any code or table that
		/// assumes declaration order equals numeric order will place it wrongly.
		/// </summary>
		public const int CALRANEX_ADDR_MONITORING_TERMINATED_EV = 1073750026;
		
		/// <summary>
		/// Call band, 1073754113 to 1073754134. It covers call, conference, transfer, park and
		/// pickup events plus CALRANEX_PROV_AUTHENTICATION_INFO_EV, and its values jump from
		/// 1073754121 to 1073754128. Names with a PROV prefix appear here as well as in the first
		/// band, so the prefix does not tell which band a value is in.
		/// </summary>
		public const int CALRANEX_PROV_CALL_PARK_EV = 1073754113;
		
		public const int CALRANEX_CONFERENCE_END_EV = 1073754114;
		
		public const int CALRANEX_CONFERENCE_START_EV = 1073754115;
		
		public const int CALRANEX_CONSULT_CALL_ACTIVE_EV = 1073754116;
		
		public const int CALRANEX_TRANSFER_END_EV = 1073754117;
		
		public const int CALRANEX_TRANSFER_START_EV = 1073754118;
		
		public const int CALRANEX_TONE_CHANGED_EV = 1073754119;
		
		public const int CALRANEX_CALL_CHANGED_EV = 1073754120;
		
		public const int CALRANEX_CONFERENCE_CHAIN_ADDED_EV = 1073754121;
		
		public const int CALRANEX_CONFERENCE_CHAIN_REMOVED_EV = 1073754128;
		
		public const int CALRANEX_CALL_SECURITY_STATUS_CHANGED_EV = 1073754129;
		
		public const int CALRANEX_CALL_FEATURE_CANCELLED_EV = 1073754130;
		
		public const int CALRANEX_PROV_PICKUP_CALL_ALERT_EV = 1073754131;
		
		public const int CALRANEX_PROV_PICKUP_NOTIFICATION_REGISTRATION_CLOSED_EV = 1073754132;
		
		public const int CALRANEX_CALL_INFO_CHANGED_EV = 1073754133;
		
		public const int CALRANEX_PROV_AUTHENTICATION_INFO_EV = 1073754134;
		
		/// <summary>
		/// RTP and media band: eight values from 1073758209 to 1073758216, with no gaps.
		/// </summary>
		public const int CALRANEX_RTP_INPUT_STARTED_EV = 1073758209;
		
		public const int CALRANEX_RTP_INPUT_STOPPED_EV = 1073758210;
		
		public const int CALRANEX_RTP_OUTPUT_STARTED_EV = 1073758211;
		
		public const int CALRANEX_RTP_OUTPUT_STOPPED_EV = 1073758212;
		
		public const int CALRANEX_MEDIA_OPEN_LOGICAL_CHANNEL_EV = 1073758213;
		
		public const int CALRANEX_RTP_INPUT_KEY_EV = 1073758214;
		
		public const int CALRANEX_RTP_OUTPUT_KEY_EV = 1073758215;
		
		public const int CALRANEX_MEDIA_OPEN_IP_PORT_EV = 1073758216;
		
		/// <summary>
		/// Terminal-connection band: thirteen values from 1073762305 to 1073762317, with no gaps.
		/// The CALL_CTL-prefixed held-reversion constant below belongs to this band by value.
		/// </summary>
		public const int CALRANEX_TERM_CONN_PRIVACY_CHANGED_EV = 1073762305;
		
		public const int CALRANEX_CALL_CTL_TERM_CONN_HELD_REVERSION_EV = 1073762306;
		
		public const int CALRANEX_TERM_CONN_SELECT_CHANGED_EV = 1073762307;
		
		public const int CALRANEX_TERM_CONN_RECORDING_START_EV = 1073762308;
		
		public const int CALRANEX_TERM_CONN_RECODRING_END_EV = 1073762309;
		
		public const int CALRANEX_TERM_CONN_MONITORING_START_EV = 1073762310;
		
		public const int CALRANEX_TERM_CONN_MONITORING_END_EV = 1073762311;
		
		public const int CALRANEX_TERM_CONN_RECORDING_TARGET_INFO_EV = 1073762312;
		
		public const int CALRANEX_TERM_CONN_MONITOR_INITIATOR_INFO_EV = 1073762313;
		
		public const int CALRANEX_TERM_CONN_MONITOR_TARGET_INFO_EV = 1073762314;
		
		public const int CALRANEX_TERM_CONN_MONITOR_UPDATED_EV = 1073762315;
		
		public const int CALRANEX_TERM_CONN_MEDIA_STREAM_STARTED_EV = 1073762316;
		
		public const int CALRANEX_TERM_CONN_MEDIA_STREAM_ENDED_EV = 1073762317;
		
		/// <summary>
		/// Connection band; only its first two values, 1073766401 and 1073766402, are in use.
		/// </summary>
		public const int CALRANEX_CONNECTION_UNIQUE_ID_CHANGED_EV = 1073766401;
		
		public const int CALRANEX_HUNT_CONNECTION_CREATED_EV = 1073766402;
		
		/// <summary>
		/// HideFromJavaAttribute keeps __Fields out of what Java code sees, so Java callers read
		/// only the interface constants above, while .NET code can read either list. Both lists
		/// must hold the same names with the same values. A constant added or changed in only one
		/// list would give Java and .NET callers different ids for the same event.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			/// <summary>
			/// Entries follow the interface's order exactly, including the out-of-order
			/// monitoring-terminated entry, so the two lists can be compared line by line.
			/// </summary>
			public const int CALRANEX_PROV_FEATURE_UNREGISTERED_EV = 1073741832;
			public const int CALRANEX_RESTRICTED_EV = 1073741833;
			public const int CALRANEX_ADDR_RESTRICTED_EV = 1073741840;
			public const int CALRANEX_TERM_RESTRICTED_EV = 1073741841;
			public const int CALRANEX_ADDR_ACTIVATED_EV = 1073741842;
			public const int CALRANEX_TERM_ACTIVATED_EV = 1073741843;
			public const int CALRANEX_ADDR_ACTIVATED_ON_TERMINAL_EV = 1073741844;
			public const int CALRANEX_ADDR_RESTRICTED_ON_TERMINAL_EV = 1073741845;
			public const int CALRANEX_PROVIDER_CAPABILITY_CHANGED_EV = 1073741846;
			public const int CALRANEX_PROV_TERMINAL_CAPABILITY_CHANGED_EV = 1073741847;
			public const int CALRANEX_PROV_TERMINAL_REGISTERED_EV = 1073741848;
			public const int CALRANEX_PROV_TERMINAL_UNREGISTERED_EV = 1073741849;
			public const int CALRANEX_PROV_TERMINAL_REMOTE_DESTINATION_CHANGED_EV = 1073741856;
			public const int CALRANEX_PROV_TERMINAL_IP_ADDRESS_CHANGED_EV = 1073741857;
			public const int CALRANEX_TERM_CREATED_EV = 1073745921;
			public const int CALRANEX_TERM_DATA_EV = 1073745922;
			public const int CALRANEX_TERM_IN_SERVICE_EV = 1073745923;
			public const int CALRANEX_TERM_OUT_OF_SERVICE_EV = 1073745924;
			public const int CALRANEX_TERM_REMOVED_EV = 1073745925;
			public const int CALRANEX_TERM_DEVICE_STATE_ACTIVE_EV = 1073745926;
			public const int CALRANEX_TERM_DEVICE_STATE_ALERTING_EV = 1073745927;
			public const int CALRANEX_TERM_DEVICE_STATE_HELD_EV = 1073745928;
			public const int CALRANEX_TERM_DEVICE_STATE_IDLE_EV = 1073745929;
			public const int CALRANEX_TERM_BUTTON_PRESSED_EV = 1073745936;
			public const int CALRANEX_TERM_REGISTRATION_FAILED_EV = 1073745937;
			public const int CALRANEX_TERM_SNAPSHOT_EV = 1073745938;
			public const int CALRANEX_TERM_SNAPSHOT_COMPLETED_EV = 1073745939;
			public const int CALRANEX_TERM_DND_STATUS_CHANGED_EV = 1073745940;
			public const int CALRANEX_TERM_DEVICE_STATE_WHISPER_EV = 1073745941;
			public const int CALRANEX_TERM_DND_OPTION_CHANGED_EV = 1073745942;
			public const int CALRANEX_ADDR_CREATED_EV = 1073750017;
			public const int CALRANEX_ADDR_IN_SERVICE_EV = 1073750018;
			public const int CALRANEX_ADDR_OUT_OF_SERVICE_EV = 1073750019;
			public const int CALRANEX_ADDR_REMOVED_EV = 1073750020;
			public const int CALRANEX_OUT_OF_SERVICE_EV = 1073750021;
			public const int CALRANEX_ADDR_ADDED_TO_TERMINAL_EV = 1073750022;
			public const int CALRANEX_ADDR_REMOVED_FROM_TERMINAL_EV = 1073750023;
			public const int CALRANEX_ADDR_AUTO_ACCEPT_STATUS_CHANGED_EV = 1073750024;
			public const int CALRANEX_ADDR_INTERCOM_INFO_CHANGED_EV = 1073750025;
			public const int CALRANEX_ADDR_INTERCOM_INFO_RESTORATION_FAILED_EV = 1073750032;
			public const int CALRANEX_ADDR_RECORDING_CONFIG_CHANGED_EV = 1073750033;
			public const int CALRANEX_ADDR_PARK_STATUS_EV = 1073750034;
			public const int CALRANEX_ADDR_VOICEMAILPILOT_CHANGED_EV = 1073750035;
			public const int CALRANEX_ADDR_PICKUP_GROUP_CHANGED_EV = 1073750036;
			public const int CALRANEX_ADDR_MONITORING_TERMINATED_EV = 1073750026;
			public const int CALRANEX_PROV_CALL_PARK_EV = 1073754113;
			public const int CALRANEX_CONFERENCE_END_EV = 1073754114;
			public const int CALRANEX_CONFERENCE_START_EV = 1073754115;
			public const int CALRANEX_CONSULT_CALL_ACTIVE_EV = 1073754116;
			public const int CALRANEX_TRANSFER_END_EV = 1073754117;
			public const int CALRANEX_TRANSFER_START_EV = 1073754118;
			public const int CALRANEX_TONE_CHANGED_EV = 1073754119;
			public const int CALRANEX_CALL_CHANGED_EV = 1073754120;
			public const int CALRANEX_CONFERENCE_CHAIN_ADDED_EV = 1073754121;
			public const int CALRANEX_CONFERENCE_CHAIN_REMOVED_EV = 1073754128;
			public const int CALRANEX_CALL_SECURITY_STATUS_CHANGED_EV = 1073754129;
			public const int CALRANEX_CALL_FEATURE_CANCELLED_EV = 1073754130;
			public const int CALRANEX_PROV_PICKUP_CALL_ALERT_EV = 1073754131;
			public const int CALRANEX_PROV_PICKUP_NOTIFICATION_REGISTRATION_CLOSED_EV = 1073754132;
			public const int CALRANEX_CALL_INFO_CHANGED_EV = 1073754133;
			public const int CALRANEX_PROV_AUTHENTICATION_INFO_EV = 1073754134;
			public const int CALRANEX_RTP_INPUT_STARTED_EV = 1073758209;
			public const int CALRANEX_RTP_INPUT_STOPPED_EV = 1073758210;
			public const int CALRANEX_RTP_OUTPUT_STARTED_EV = 1073758211;
			public const int CALRANEX_RTP_OUTPUT_STOPPED_EV = 1073758212;
			public const int CALRANEX_MEDIA_OPEN_LOGICAL_CHANNEL_EV = 1073758213;
			public const int CALRANEX_RTP_INPUT_KEY_EV = 1073758214;
			public const int CALRANEX_RTP_OUTPUT_KEY_EV = 1073758215;
			public const int CALRANEX_MEDIA_OPEN_IP_PORT_EV = 1073758216;
			public const int CALRANEX_TERM_CONN_PRIVACY_CHANGED_EV = 1073762305;
			public const int CALRANEX_CALL_CTL_TERM_CONN_HELD_REVERSION_EV = 1073762306;
			public const int CALRANEX_TERM_CONN_SELECT_CHANGED_EV = 1073762307;
			public const int CALRANEX_TERM_CONN_RECORDING_START_EV = 1073762308;
			public const int CALRANEX_TERM_CONN_RECODRING_END_EV = 1073762309;
			public const int CALRANEX_TERM_CONN_MONITORING_START_EV = 1073762310;
			public const int CALRANEX_TERM_CONN_MONITORING_END_EV = 1073762311;
			public const int CALRANEX_TERM_CONN_RECORDING_TARGET_INFO_EV = 1073762312;
			public const int CALRANEX_TERM_CONN_MONITOR_INITIATOR_INFO_EV = 1073762313;
			public const int CALRANEX_TERM_CONN_MONITOR_TARGET_INFO_EV = 1073762314;
			public const int CALRANEX_TERM_CONN_MONITOR_UPDATED_EV = 1073762315;
			public const int CALRANEX_TERM_CONN_MEDIA_STREAM_STARTED_EV = 1073762316;
			public const int CALRANEX_TERM_CONN_MEDIA_STREAM_ENDED_EV = 1073762317;
			public const int CALRANEX_CONNECTION_UNIQUE_ID_CHANGED_EV = 1073766401;
			/// <summary>
			/// Last entry, matching the last interface constant; a new event id goes at the end of
			/// both lists, or in the same position in each.
			/// </summary>
			public const int CALRANEX_HUNT_CONNECTION_CREATED_EV = 1073766402;
		}
	}
}
