/*
 * Status codes UNKNOWN 0 through LOGOUT_WITH_PROFILE 3. LOGIN and LOGOUT are 1 and 2 here but 2
 * and 3 in DEVICEUNREGISTEREDREASON, so codes with the same name cannot be compared across the two
 * sets.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface EMSTATUS
	{
		public const int UNKNOWN = (int)(0);
		public const int LOGIN = (int)(1);
		public const int LOGOUT = (int)(2);
		public const int LOGOUT_WITH_PROFILE = (int)(3);
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int UNKNOWN = (int)(0);
			public const int LOGIN = (int)(1);
			public const int LOGOUT = (int)(2);
			public const int LOGOUT_WITH_PROFILE = (int)(3);
		}
	}
}
