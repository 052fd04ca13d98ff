/*
 * Feature flags for a device. CONNECTED_TRANSFER_CONFERENCE is 1 and ROLL_OVER_MODE is 2, which
 * are separate bits, so both together give 1 | 2 = 3 and each one is tested with a bitwise AND.
 * NONE 0 means neither.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface DEVICESUPPORTSFEATUREBITMASK
	{
		public const int NONE = (int)(0);
		public const int CONNECTED_TRANSFER_CONFERENCE = (int)(1);
		public const int ROLL_OVER_MODE = (int)(2);
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int NONE = (int)(0);
			public const int CONNECTED_TRANSFER_CONFERENCE = (int)(1);
			public const int ROLL_OVER_MODE = (int)(2);
		}
	}
}
