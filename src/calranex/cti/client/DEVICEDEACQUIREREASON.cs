/*
 * Holds integer codes for why a device was de-acquired as public constants; the class itself
 * carries no state or behaviour.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class DEVICEDEACQUIREREASON : j {
        public const int UNKNOWN = 0;
        public const int DEVICEDELETED = 1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DEVICEDEACQUIREREASON() {
        }
    }
}
