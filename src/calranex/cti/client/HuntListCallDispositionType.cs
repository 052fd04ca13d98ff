/*
 * Disposition codes CONTINUED 1 through FWD_BUSY 4. No code is 0, so an unassigned int matches
 * none of them, and any int compiles where a code is expected. __Fields repeats the same values.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface HuntListCallDispositionType
	{
		public const int CONTINUED = (int)(1);
		public const int TERMINATED = (int)(2);
		public const int FWD_NO_ANSWER = (int)(3);
		public const int FWD_BUSY = (int)(4);
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int CONTINUED = (int)(1);
			public const int TERMINATED = (int)(2);
			public const int FWD_NO_ANSWER = (int)(3);
			public const int FWD_BUSY = (int)(4);
		}
	}
}
