/*
 * Names number-type codes as integer constants running from UNKNOWN_NUMBER at 0 to
 * RESERVED_FOR_EXTENSION at 7, with one gap.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface NUMBERTYPE {
        public const int UNKNOWN_NUMBER = 0;
        public const int INTERNATIONAL_NUMBER = 1;
        public const int NATIONAL_NUMBER = 2;
        public const int NET_SPECIFIC_NUMBER = 3;
        public const int SUBSCRIBER_NUMBER = 4;
        /// <summary>
        /// The codes skip 5: SUBSCRIBER_NUMBER is 4 and ABBREVIATED_NUMBER is 6, so a lookup from
        /// number to name must treat 5 as unnamed.
        /// </summary>
        public const int ABBREVIATED_NUMBER = 6;
        public const int RESERVED_FOR_EXTENSION = 7;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the outer codes, including the gap at 5, and must be kept equal to them by
            /// hand.
            /// </summary>
            public const int UNKNOWN_NUMBER = 0;
            public const int INTERNATIONAL_NUMBER = 1;
            public const int NATIONAL_NUMBER = 2;
            public const int NET_SPECIFIC_NUMBER = 3;
            public const int SUBSCRIBER_NUMBER = 4;
            public const int ABBREVIATED_NUMBER = 6;
            public const int RESERVED_FOR_EXTENSION = 7;
        }
    }
}
