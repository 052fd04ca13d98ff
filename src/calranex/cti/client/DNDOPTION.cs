/*
 * Option codes from NONE 0 through CALL_REJECT 2. They are plain ints rather than an enum, so any
 * int compiles where one of them is expected. __Fields repeats them.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface DNDOPTION
	{
		public const int NONE = (int)(0);
		public const int RINGER_OFF = (int)(1);
		public const int CALL_REJECT = (int)(2);
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int NONE = (int)(0);
			public const int RINGER_OFF = (int)(1);
			public const int CALL_REJECT = (int)(2);
		}
	}
}
