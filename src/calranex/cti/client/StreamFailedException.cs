using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    /// <summary>
    /// Has nothing beyond a constructor; the type alone carries the meaning.
    /// </summary>
    [SourceFile("CTQF")]
    public class StreamFailedException : j {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StreamFailedException() {
        }
    }
}
