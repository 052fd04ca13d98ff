/*
 * Defines the reason codes for a provider closing as public integer constants; the class has no
 * fields or methods beyond them.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class PROVIDERCLOSEREASON : j {
        /// <summary>
        /// The first block runs without gaps from 0 through 12, with zero standing for no reason.
        /// </summary>
        public const int REASON_NONE = 0;
        public const int HEARTBEAT_MISSED = 1;
        public const int UNEXPECTEDSHUTDOWN = 2;
        public const int APPLICATIONREQUEST = 3;
        public const int PROVIDEROPENFAILURE = 4;
        public const int USERDELETED = 5;
        public const int SUPERPROVIDER_REMOVE = 6;
        public const int DUPLICATECERTUSED = 7;
        public const int CAPFINFOUNAVAILABLE = 8;
        public const int CERTCOMPROMISED = 9;
        public const int ALLOTHER_REASON = 10;
        public const int UNAUTHORIZEDFORTLS = 11;
        public const int STANDARD_CTI_ENABLED_PERMISSIONS_REMOVED = 12;

        /// <summary>
        /// A second block starts at 100 and runs to 106, so any value from 13 to 99 matches none of
        /// these constants.
        /// </summary>
        public const int LOGINNOTALLOWED = 100;
        public const int LOGINFAILED = 101;
        public const int INCOMPATIBLEPROTOCOL = 102;
        public const int UNKNOWN = 103;
        public const int USERNOTAUTHORIZEDFORSECURITY = 104;
        public const int CONNECTIONONINVALIDPORT = 105;
        public const int RETRY_ATTEMPTS_EXCEEDED = 106;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PROVIDERCLOSEREASON() {
        }
    }
}
