/*
 * Integer device-type codes in two parallel schemes: MODEL_ constants, and STATION constants
 * together with names such as CTIPORT or ROUTEPOINT. Many values are shared by a MODEL_ name and a
 * second name, so an int holding one of these codes cannot be turned back into a single name. A C#
 * switch rejects two case labels with the same constant value, so a switch may list only one name
 * for each shared value. The nested __Fields class repeats the constants with identical values.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface DEVICETYPE
	{
		/// <summary>
		/// Model codes fall into numeric bands that are not sorted here: small values up to 12,
		/// values in the hundreds, the 20000 band and the 30000 band. MODEL_ANALOG_PHONE at 30027
		/// belongs to the last band.
		/// </summary>
		public const int MODEL_ANALOG_PHONE = (int)(30027);
		/// <summary>
		/// MODEL_12S 4, MODEL_12SP 3 and MODEL_30SPP 1 equal STATION12, STATION12SP and
		/// STATION30SPPLUS, so a test for either name of a pair matches the same value.
		/// </summary>
		public const int MODEL_12S = (int)(4);
		public const int MODEL_12SP = (int)(3);
		public const int MODEL_30SPP = (int)(1);
		public const int MODEL_CALRANEX_6901 = (int)(547);
		public const int MODEL_CALRANEX_6911 = (int)(548);
		public const int MODEL_CALRANEX_6921 = (int)(495);
		public const int MODEL_CALRANEX_6941 = (int)(496);
		public const int MODEL_CALRANEX_6945 = (int)(564);
		public const int MODEL_CALRANEX_6961 = (int)(497);
		public const int MODEL_CALRANEX_7902 = (int)(30008);
		/// <summary>
		/// MODEL_CALRANEX_IP_PHONE_7905 and STATION7905 are both 20000, while MODEL_CALRANEX_7902
		/// (30008) and STATION7902 (20001) differ, so the two schemes do not map one to one.
		/// </summary>
		public const int MODEL_CALRANEX_IP_PHONE_7905 = (int)(20000);
		public const int MODEL_CALRANEX_7906 = (int)(369);
		/// <summary>
		/// This model code 6, and the model codes 7 and 8 further down, have the same values as the
		/// three STATION codes 6, 7 and 8 in the second scheme.
		/// </summary>
		public const int MODEL_TELECASTER_BID = (int)(6);
		public const int MODEL_CALRANEX_7911 = (int)(307);
		public const int MODEL_CALRANEX_7912 = (int)(30007);
		public const int MODEL_14_BUTTON_SIDECAR = (int)(124);
		/// <summary>
		/// The sidecar codes 227 to 230 are consecutive. A range check 227 &lt;= type &amp;&amp;
		/// type &lt;= 230 covers the four 7915 and 7916 sidecars, but not MODEL_14_BUTTON_SIDECAR
		/// at 124 or MODEL_CKEM_36_BUTTON at 232.
		/// </summary>
		public const int MODEL_7915_12_BUTTON_SIDECAR = (int)(227);
		public const int MODEL_7915_24_BUTTON_SIDECAR = (int)(228);
		public const int MODEL_7916_12_BUTTON_SIDECAR = (int)(229);
		public const int MODEL_7916_24_BUTTON_SIDECAR = (int)(230);
		public const int MODEL_CKEM_36_BUTTON = (int)(232);
		public const int MODEL_7920 = (int)(30002);
		public const int MODEL_CP7921 = (int)(365);
		public const int MODEL_CALRANEX_7925 = (int)(484);
		public const int MODEL_CALRANEX_7926 = (int)(577);
		public const int MODEL_7931 = (int)(348);
		/// <summary>
		/// No STATION name has the value 9, so this model code has no counterpart in the second
		/// scheme, unlike its neighbours 8 and 10.
		/// </summary>
		public const int MODEL_IP_CONFERENCE_PHONE = (int)(9);
		public const int MODEL_CALRANEX_7936 = (int)(30019);
		public const int MODEL_CALRANEX_7937 = (int)(431);
		public const int MODEL_TELECASTER_BUSINESS = (int)(8);
		public const int MODEL_CALRANEX_7941 = (int)(115);
		public const int MODEL_CALRANEX_7941G_GE = (int)(309);
		public const int MODEL_CALRANEX_7942 = (int)(434);
		public const int MODEL_CALRANEX_7945 = (int)(435);
		public const int MODEL_TELECASTER_MGR = (int)(7);
		public const int MODEL_CALRANEX_7961 = (int)(30018);
		public const int MODEL_CALRANEX_7961G_GE = (int)(308);
		public const int MODEL_CALRANEX_7962 = (int)(404);
		public const int MODEL_CALRANEX_7965 = (int)(436);
		public const int MODEL_CALRANEX_7970 = (int)(30006);
		public const int MODEL_CALRANEX_7971 = (int)(119);
		public const int MODEL_CALRANEX_7975 = (int)(437);
		public const int MODEL_CALRANEX_7989 = (int)(302);
		public const int MODEL_CALRANEX_8941 = (int)(586);
		public const int MODEL_CALRANEX_8945 = (int)(585);
		public const int MODEL_CALRANEX_8961 = (int)(540);
		public const int MODEL_9951 = (int)(537);
		public const int MODEL_CALRANEX_9971 = (int)(493);
		/// <summary>
		/// MODEL_ATA_186 12 equals STATIONATA, just as MODEL_VGC_PHONE 10 equals STATIONVGC.
		/// </summary>
		public const int MODEL_ATA_186 = (int)(12);
		public const int MODEL_CALRANEX_ATA_187 = (int)(550);
		public const int MODEL_CALRANEX_CIUS = (int)(593);
		public const int MODEL_CALRANEX_CIUS_SP = (int)(632);
		public const int MODEL_CALRANEX_SOFTPHONE_SE_M = (int)(30016);
		public const int MODEL_CALRANEX_UNIFIED_COMMUNICATOR = (int)(358);
		public const int MODEL_CALRANEX_UNIFIED_MOBILE_COMMUNICATOR = (int)(468);
		public const int MODEL_CALRANEX_UNIFIED_COMMUNICATIONS_FOR_RTX = (int)(648);
		/// <summary>
		/// MODEL_CLIENT_SERVICES_FRAMEWORK 503 has the same value as CUCSF at the end of the list.
		/// </summary>
		public const int MODEL_CLIENT_SERVICES_FRAMEWORK = (int)(503);
		public const int MODEL_VGC_PHONE = (int)(10);
		/// <summary>
		/// MODEL_CTI_PORT 72, MODEL_CTI_ROUTE_POINT 73 and MODEL_DEVICE_PILOT 71 equal CTIPORT,
		/// CTIROUTEPOINT and PILOT, so these three are the same codes under two names.
		/// </summary>
		public const int MODEL_CTI_PORT = (int)(72);
		public const int MODEL_CTI_ROUTE_POINT = (int)(73);
		public const int MODEL_DEVICE_PILOT = (int)(71);
		public const int MODEL_ISDN_BRI_PHONE = (int)(30028);
		/// <summary>
		/// MODEL_CTI_REMOTE_DEVICE 635 equals CTIREMOTEDEVICE.
		/// </summary>
		public const int MODEL_CTI_REMOTE_DEVICE = (int)(635);
		/// <summary>
		/// The second scheme starts here with values 1 to 12, leaving gaps at 9 and 11.
		/// STATION12SPPLUS 2 and STATION30VIP 5 have no MODEL_ twin.
		/// </summary>
		public const int STATION30SPPLUS = (int)(1);
		public const int STATION12SPPLUS = (int)(2);
		public const int STATION12SP = (int)(3);
		public const int STATION12 = (int)(4);
		public const int STATION30VIP = (int)(5);
		public const int STATIONTELECASTER = (int)(6);
		public const int STATIONTELECASTERMGR = (int)(7);
		public const int STATIONTELECASTERBUS = (int)(8);
		public const int STATIONVGC = (int)(10);
		public const int STATIONATA = (int)(12);
		/// <summary>
		/// The codes from VIRTUAL30SPPLUS 20 to LOADSIMULATOR 100 step mostly in tens, with
		/// sub-codes at 41, 81, 82, 84 and 91. Of these, only 71 to 73 also have MODEL_ names.
		/// </summary>
		public const int VIRTUAL30SPPLUS = (int)(20);
		public const int ANALOGACCESS = (int)(30);
		public const int DIGITALACCESSPRI = (int)(40);
		public const int DIGITALACCESST1 = (int)(41);
		public const int CONFERENCEBRIDGE = (int)(50);
		public const int H225 = (int)(60);
		public const int MUSICONHOLD = (int)(70);
		public const int PILOT = (int)(71);
		public const int CTIPORT = (int)(72);
		public const int CTIROUTEPOINT = (int)(73);
		public const int VOICEINBOX = (int)(80);
		public const int VOICEINBOXADMIN = (int)(81);
		public const int LINEANNUNCIATOR = (int)(82);
		public const int APPCONTROLLEDCONFERENCEBRIDGE = (int)(84);
		public const int ROUTEPOINT = (int)(90);
		public const int ROUTEGROUP = (int)(91);
		public const int LOADSIMULATOR = (int)(100);
		/// <summary>
		/// STATION7912 is 20002 while the 7912 model code is 30007, and no model name ends in 7935.
		/// That leaves STATION7905 as the only code in this band whose value is shared.
		/// </summary>
		public const int STATION7905 = (int)(20000);
		public const int STATION7902 = (int)(20001);
		public const int STATION7912 = (int)(20002);
		public const int STATION7935 = (int)(20003);
		/// <summary>
		/// CTIREMOTEDEVICE 635 and CUCSF 503 sit apart from the other station codes and repeat
		/// model values, so both schemes can express these two devices.
		/// </summary>
		public const int CTIREMOTEDEVICE = (int)(635);
		public const int CUCSF = (int)(503);
		/// <summary>
		/// The constants above are repeated here with identical values, and HideFromJava keeps this
		/// copy out of view of Java callers. A change to a value must be made in both lists, or
		/// callers reading one list will see a different code from callers reading the other.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int MODEL_ANALOG_PHONE = (int)(30027);
			public const int MODEL_12S = (int)(4);
			public const int MODEL_12SP = (int)(3);
			public const int MODEL_30SPP = (int)(1);
			public const int MODEL_CALRANEX_6901 = (int)(547);
			public const int MODEL_CALRANEX_6911 = (int)(548);
			public const int MODEL_CALRANEX_6921 = (int)(495);
			public const int MODEL_CALRANEX_6941 = (int)(496);
			public const int MODEL_CALRANEX_6945 = (int)(564);
			public const int MODEL_CALRANEX_6961 = (int)(497);
			public const int MODEL_CALRANEX_7902 = (int)(30008);
			public const int MODEL_CALRANEX_IP_PHONE_7905 = (int)(20000);
			public const int MODEL_CALRANEX_7906 = (int)(369);
			public const int MODEL_TELECASTER_BID = (int)(6);
			public const int MODEL_CALRANEX_7911 = (int)(307);
			public const int MODEL_CALRANEX_7912 = (int)(30007);
			public const int MODEL_14_BUTTON_SIDECAR = (int)(124);
			public const int MODEL_7915_12_BUTTON_SIDECAR = (int)(227);
			public const int MODEL_7915_24_BUTTON_SIDECAR = (int)(228);
			public const int MODEL_7916_12_BUTTON_SIDECAR = (int)(229);
			public const int MODEL_7916_24_BUTTON_SIDECAR = (int)(230);
			public const int MODEL_CKEM_36_BUTTON = (int)(232);
			public const int MODEL_7920 = (int)(30002);
			public const int MODEL_CP7921 = (int)(365);
			public const int MODEL_CALRANEX_7925 = (int)(484);
			public const int MODEL_CALRANEX_7926 = (int)(577);
			public const int MODEL_7931 = (int)(348);
			public const int MODEL_IP_CONFERENCE_PHONE = (int)(9);
			public const int MODEL_CALRANEX_7936 = (int)(30019);
			public const int MODEL_CALRANEX_7937 = (int)(431);
			public const int MODEL_TELECASTER_BUSINESS = (int)(8);
			public const int MODEL_CALRANEX_7941 = (int)(115);
			public const int MODEL_CALRANEX_7941G_GE = (int)(309);
			public const int MODEL_CALRANEX_7942 = (int)(434);
			public const int MODEL_CALRANEX_7945 = (int)(435);
			public const int MODEL_TELECASTER_MGR = (int)(7);
			public const int MODEL_CALRANEX_7961 = (int)(30018);
			public const int MODEL_CALRANEX_7961G_GE = (int)(308);
			public const int MODEL_CALRANEX_7962 = (int)(404);
			public const int MODEL_CALRANEX_7965 = (int)(436);
			public const int MODEL_CALRANEX_7970 = (int)(30006);
			public const int MODEL_CALRANEX_7971 = (int)(119);
			public const int MODEL_CALRANEX_7975 = (int)(437);
			public const int MODEL_CALRANEX_7989 = (int)(302);
			public const int MODEL_CALRANEX_8941 = (int)(586);
			public const int MODEL_CALRANEX_8945 = (int)(585);
			public const int MODEL_CALRANEX_8961 = (int)(540);
			public const int MODEL_9951 = (int)(537);
			public const int MODEL_CALRANEX_9971 = (int)(493);
			public const int MODEL_ATA_186 = (int)(12);
			public const int MODEL_CALRANEX_ATA_187 = (int)(550);
			public const int MODEL_CALRANEX_CIUS = (int)(593);
			public const int MODEL_CALRANEX_CIUS_SP = (int)(632);
			public const int MODEL_CALRANEX_SOFTPHONE_SE_M = (int)(30016);
			public const int MODEL_CALRANEX_UNIFIED_COMMUNICATOR = (int)(358);
			public const int MODEL_CALRANEX_UNIFIED_MOBILE_COMMUNICATOR = (int)(468);
			public const int MODEL_CALRANEX_UNIFIED_COMMUNICATIONS_FOR_RTX = (int)(648);
			public const int MODEL_CLIENT_SERVICES_FRAMEWORK = (int)(503);
			public const int MODEL_VGC_PHONE = (int)(10);
			public const int MODEL_CTI_PORT = (int)(72);
			public const int MODEL_CTI_ROUTE_POINT = (int)(73);
			public const int MODEL_DEVICE_PILOT = (int)(71);
			public const int MODEL_ISDN_BRI_PHONE = (int)(30028);
			public const int MODEL_CTI_REMOTE_DEVICE = (int)(635);
			public const int STATION30SPPLUS = (int)(1);
			public const int STATION12SPPLUS = (int)(2);
			public const int STATION12SP = (int)(3);
			public const int STATION12 = (int)(4);
			public const int STATION30VIP = (int)(5);
			public const int STATIONTELECASTER = (int)(6);
			public const int STATIONTELECASTERMGR = (int)(7);
			public const int STATIONTELECASTERBUS = (int)(8);
			public const int STATIONVGC = (int)(10);
			public const int STATIONATA = (int)(12);
			public const int VIRTUAL30SPPLUS = (int)(20);
			public const int ANALOGACCESS = (int)(30);
			public const int DIGITALACCESSPRI = (int)(40);
			public const int DIGITALACCESST1 = (int)(41);
			public const int CONFERENCEBRIDGE = (int)(50);
			public const int H225 = (int)(60);
			public const int MUSICONHOLD = (int)(70);
			public const int PILOT = (int)(71);
			public const int CTIPORT = (int)(72);
			public const int CTIROUTEPOINT = (int)(73);
			public const int VOICEINBOX = (int)(80);
			public const int VOICEINBOXADMIN = (int)(81);
			public const int LINEANNUNCIATOR = (int)(82);
			public const int APPCONTROLLEDCONFERENCEBRIDGE = (int)(84);
			public const int ROUTEPOINT = (int)(90);
			public const int ROUTEGROUP = (int)(91);
			public const int LOADSIMULATOR = (int)(100);
			public const int STATION7905 = (int)(20000);
			public const int STATION7902 = (int)(20001);
			public const int STATION7912 = (int)(20002);
			public const int STATION7935 = (int)(20003);
			public const int CTIREMOTEDEVICE = (int)(635);
			public const int CUCSF = (int)(503);
		}
	}
}
