/*
 * Reason codes for a device being unregistered, UNKNOWN 0 through ENERGYWISE_POWER_SAVE_PLUS 4.
 * Because UNKNOWN is 0, an int field that was never assigned reads as UNKNOWN. __Fields repeats
 * the same values.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface DEVICEUNREGISTEREDREASON
	{
		public const int UNKNOWN = (int)(0);
		public const int DEVICE_RESET = (int)(1);
		public const int LOGIN = (int)(2);
		public const int LOGOUT = (int)(3);
		public const int ENERGYWISE_POWER_SAVE_PLUS = (int)(4);
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int UNKNOWN = (int)(0);
			public const int DEVICE_RESET = (int)(1);
			public const int LOGIN = (int)(2);
			public const int LOGOUT = (int)(3);
			public const int ENERGYWISE_POWER_SAVE_PLUS = (int)(4);
		}
	}
}
