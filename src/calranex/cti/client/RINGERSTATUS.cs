/*
 * Three ringer status codes as integer constants, where 0 is the default setting and 1 and 2
 * disable or enable.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class RINGERSTATUS : j {
        public const int DEFAULT = 0;
        public const int DISABLE = 1;
        public const int ENABLE = 2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RINGERSTATUS() {
        }
    }
}
