/*
 * Names the integer codes for media payload types as plain constants on an interface that declares
 * no methods, so callers read them as, for example, MEDIAPAYLOAD.G729. The codes cover the G711,
 * G722, G7231, G728 and G729 families, two DATA rates, GSM, ISAC and one wideband rate. A nested
 * __Fields class repeats every value.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface MEDIAPAYLOAD {
        /// <summary>
        /// The codes are not contiguous. Numbers such as 0, 1, 13, 14 and 16 to 24 have no name, so
        /// code that maps a number back to a name needs a fallback case.
        /// </summary>
        public const int G711ALAW64K = 2;
        public const int G711ALAW56K = 3;
        public const int G711ULAW64K = 4;
        public const int G711ULAW56K = 5;
        public const int G722_64K = 6;
        public const int G722_56K = 7;
        public const int G722_48K = 8;
        public const int G7231 = 9;
        public const int G728 = 10;
        public const int G729 = 11;
        public const int G729ANNEXA = 12;
        public const int ACY_G729AASSN = 15;
        public const int DATA64 = 32;
        public const int DATA56 = 33;
        public const int GSM = 80;
        public const int ISAC = 89;
        /// <summary>
        /// WIDEBAND_256K is 25, lower than DATA64 and the codes listed above it, so declaration
        /// order does not follow numeric order.
        /// </summary>
        public const int WIDEBAND_256K = 25;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// __Fields repeats each outer constant with the same value. Nothing ties the two lists
            /// together, so an edit to one must be copied to the other.
            /// </summary>
            public const int G711ALAW64K = 2;
            public const int G711ALAW56K = 3;
            public const int G711ULAW64K = 4;
            public const int G711ULAW56K = 5;
            public const int G722_64K = 6;
            public const int G722_56K = 7;
            public const int G722_48K = 8;
            public const int G7231 = 9;
            public const int G728 = 10;
            public const int G729 = 11;
            public const int G729ANNEXA = 12;
            public const int ACY_G729AASSN = 15;
            public const int DATA64 = 32;
            public const int DATA56 = 33;
            public const int GSM = 80;
            public const int ISAC = 89;
            public const int WIDEBAND_256K = 25;
        }
    }
}
