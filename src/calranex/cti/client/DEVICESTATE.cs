/*
 * Integer state codes for a device, IDLE 0 through WHISPER 5. UNKNOWN is 4 rather than 0, so an
 * int that was never assigned reads as IDLE. The nested __Fields class repeats each value.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface DEVICESTATE
	{
		public const int IDLE = (int)(0);
		public const int ACTIVE = (int)(1);
		public const int ALERTING = (int)(2);
		public const int HELD = (int)(3);
		public const int UNKNOWN = (int)(4);
		public const int WHISPER = (int)(5);
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int IDLE = (int)(0);
			public const int ACTIVE = (int)(1);
			public const int ALERTING = (int)(2);
			public const int HELD = (int)(3);
			public const int UNKNOWN = (int)(4);
			public const int WHISPER = (int)(5);
		}
	}
}
