/*
 * Names capability flags. NONE is 0 and the other two are the separate bits 1 and 2, so both
 * capabilities together give 3, and each can be tested with a bitwise AND.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface PROVIDERCAPABILITYBITMASK {
        public const int NONE = 0;
        public const int CONNECTED_TRANSFER_CONFERENCE = 1;
        public const int OBSERVE_TERMINALS_WITH_ROLL_OVER = 2;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors the three outer flag values, which must stay equal to them.
            /// </summary>
            public const int NONE = 0;
            public const int CONNECTED_TRANSFER_CONFERENCE = 1;
            public const int OBSERVE_TERMINALS_WITH_ROLL_OVER = 2;
        }
    }
}
