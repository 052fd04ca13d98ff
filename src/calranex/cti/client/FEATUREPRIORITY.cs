/*
 * Priority codes NORMAL 1, URGENT 2 and EMERGENCY 3. No code is 0, so an unassigned int matches
 * none of them, and the values rise in the order listed. __Fields repeats them.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface FEATUREPRIORITY
	{
		public const int NORMAL = (int)(1);
		public const int URGENT = (int)(2);
		public const int EMERGENCY = (int)(3);
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int NORMAL = (int)(1);
			public const int URGENT = (int)(2);
			public const int EMERGENCY = (int)(3);
		}
	}
}
