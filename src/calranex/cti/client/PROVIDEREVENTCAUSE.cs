/*
 * Names five provider event causes as consecutive integers 0 to 4, with NORMAL at 0, so a default
 * int reads as NORMAL.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface PROVIDEREVENTCAUSE {
        public const int NORMAL = 0;
        public const int LOGIN = 1;
        public const int LOGOUT = 2;
        public const int LOGIN_PROFILE_ADD = 3;
        public const int LOGOUT_PROFILE_REMOVE = 4;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the five outer cause codes value for value.
            /// </summary>
            public const int NORMAL = 0;
            public const int LOGIN = 1;
            public const int LOGOUT = 2;
            public const int LOGIN_PROFILE_ADD = 3;
            public const int LOGOUT_PROFILE_REMOVE = 4;
        }
    }
}
