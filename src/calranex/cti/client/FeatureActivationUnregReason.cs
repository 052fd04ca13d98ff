/*
 * Lists integer result codes for feature activation registration as public constants, numbered 0
 * through 4 with no gaps.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class FeatureActivationUnregReason : j {
        /// <summary>
        /// Zero is the only code here meaning no error; every other value names a failure case.
        /// </summary>
        public const int REGISTER_FEAT_ACT_NO_ERROR = 0;
        public const int REGISTER_FEAT_ACT_TABLE_FULL = 1;
        public const int REGISTER_FEAT_ACT_UNKNOWN_MANAGER = 2;
        public const int REGISTER_FEAT_ACT_ALREADY_REGISTERED = 3;
        public const int REGISTER_FEAT_ACT_UNRECOGNIZED_MANAGER = 4;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeatureActivationUnregReason() {
        }
    }
}
