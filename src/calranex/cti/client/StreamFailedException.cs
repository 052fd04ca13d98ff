/*
 * Checked Java exception for a failed stream, carrying no message or cause.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class StreamFailedException : java.lang.Exception {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StreamFailedException() {
        }
    }
}
