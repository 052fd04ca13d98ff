/*
 * Names four monitor modes as consecutive integers from 0 to 3, with NONE taking 0, so a default
 * int equals NONE.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface MONITORMODE {
        public const int NONE = 0;
        public const int SILENT = 1;
        public const int WHISPER = 2;
        public const int ACTIVE = 3;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors the four outer constants value for value, so both lists must change
            /// together.
            /// </summary>
            public const int NONE = 0;
            public const int SILENT = 1;
            public const int WHISPER = 2;
            public const int ACTIVE = 3;
        }
    }
}
