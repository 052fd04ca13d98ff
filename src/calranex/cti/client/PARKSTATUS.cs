/*
 * Names five park status codes numbered 2 to 6. No constant is 0 or 1, so a zero or default int is
 * none of these statuses.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface PARKSTATUS {
        public const int PARKED = 2;
        public const int REMINDER = 3;
        public const int RETRIEVED = 4;
        public const int ABANDONED = 5;
        public const int FORWARDED = 6;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors the five outer status codes exactly. Both lists must change together.
            /// </summary>
            public const int PARKED = 2;
            public const int REMINDER = 3;
            public const int RETRIEVED = 4;
            public const int ABANDONED = 5;
            public const int FORWARDED = 6;
        }
    }
}
