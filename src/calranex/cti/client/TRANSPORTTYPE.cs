/*
 * Names four transport types as consecutive integers 0 to 3, with TRANSPORT_TYPE_UNKNOWN at 0, so
 * a default int reads as unknown.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface TRANSPORTTYPE {
        public const int TRANSPORT_TYPE_UNKNOWN = 0;
        public const int TRANSPORT_TYPE_TCP = 1;
        public const int TRANSPORT_TYPE_UDP = 2;
        public const int TRANSPORT_TYPE_TLS = 3;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors the four outer transport codes, which must be kept equal.
            /// </summary>
            public const int TRANSPORT_TYPE_UNKNOWN = 0;
            public const int TRANSPORT_TYPE_TCP = 1;
            public const int TRANSPORT_TYPE_UDP = 2;
            public const int TRANSPORT_TYPE_TLS = 3;
        }
    }
}
