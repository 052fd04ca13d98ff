/*
 * Names four ring modes numbered 1 to 4. No constant is 0, so an unset int matches none of them.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface RINGMODE {
        public const int OFF = 1;
        public const int INSIDERING = 2;
        public const int OUTSIDERING = 3;
        public const int FEATURERING = 4;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the four outer ring codes value for value.
            /// </summary>
            public const int OFF = 1;
            public const int INSIDERING = 2;
            public const int OUTSIDERING = 3;
            public const int FEATURERING = 4;
        }
    }
}
