/*
 * Names bad-handle markers for enumerations, providers, devices, lines and calls. All five are 0,
 * so a zero handle counts as bad for every kind, and the names cannot be told apart by value.
 */
#nullable enable
namespace com.calranex.cti.protocol {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface Handle {
        public const int BAD_ENUMERATION = 0;
        public const int BAD_PROVIDER = 0;
        public const int BAD_DEVICE = 0;
        public const int BAD_LINE = 0;
        public const int BAD_CALL = 0;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the five outer markers, all 0, and must stay equal to them.
            /// </summary>
            public const int BAD_ENUMERATION = 0;
            public const int BAD_PROVIDER = 0;
            public const int BAD_DEVICE = 0;
            public const int BAD_LINE = 0;
            public const int BAD_CALL = 0;
        }
    }
}
