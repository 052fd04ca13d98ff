/*
 * Names four tone directions as integers 0 to 3.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface TONEDIRECTION {
        public const int LOCALONLY = 0;
        public const int REMOTEONLY = 1;
        public const int BOTH_LOCAL_AND_REMOTE = 2;
        /// <summary>
        /// NONE is 3, not 0, so a zero value means LOCALONLY, not NONE.
        /// </summary>
        public const int NONE = 3;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the four outer direction codes value for value.
            /// </summary>
            public const int LOCALONLY = 0;
            public const int REMOTEONLY = 1;
            public const int BOTH_LOCAL_AND_REMOTE = 2;
            public const int NONE = 3;
        }
    }
}
