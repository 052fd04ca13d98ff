/*
 * Names media encryption algorithm types as integer constants; just one type is defined, and its
 * code starts at 1 rather than 0.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class MEDIAENCRYPTION_ALGORITHMTYPE : j {
        public const int AES_128_COUNTER = 1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MEDIAENCRYPTION_ALGORITHMTYPE() {
        }
    }
}
