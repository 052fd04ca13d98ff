/*
 * Names three reason codes as integers 0 to 2. REASON_FAILURE is 0, so a default int reads as
 * failure.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface SENDMEDIATOBIBENDEDREASON {
        public const int REASON_FAILURE = 0;
        public const int REASON_SUCCESS = 1;
        public const int REASON_PRIMARY_CALL_DROPPED = 2;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the three outer reason codes with the same values.
            /// </summary>
            public const int REASON_FAILURE = 0;
            public const int REASON_SUCCESS = 1;
            public const int REASON_PRIMARY_CALL_DROPPED = 2;
        }
    }
}
