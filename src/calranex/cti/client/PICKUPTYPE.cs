/*
 * Names four pickup types as consecutive integers 0 to 3, with PICKUP_TYPE_NORMAL at 0, so a
 * default int equals the normal type.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface PICKUPTYPE {
        public const int PICKUP_TYPE_NORMAL = 0;
        public const int PICKUP_TYPE_GROUP = 1;
        public const int PICKUP_TYPE_OTHER = 2;
        public const int PICKUP_TYPE_DIRECTED = 3;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the four outer pickup codes with equal values.
            /// </summary>
            public const int PICKUP_TYPE_NORMAL = 0;
            public const int PICKUP_TYPE_GROUP = 1;
            public const int PICKUP_TYPE_OTHER = 2;
            public const int PICKUP_TYPE_DIRECTED = 3;
        }
    }
}
