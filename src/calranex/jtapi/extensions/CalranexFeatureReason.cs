/*
 * Gathers integer codes that name the reason behind a call feature, such as transfer, forwarding,
 * park, monitoring, mobility or queuing. The values are neither contiguous nor in numeric order,
 * and two pairs of names share one value, so mapping a code back to a name is not one-to-one.
 */
namespace com.calranex.jtapi.extensions
{
    public interface CalranexFeatureReason
    {
        /// <summary>
        /// No constant here is 0 or 1; the smallest is REASON_TRANSFER at 2, so a code of zero
        /// matches none of these names.
        /// </summary>
        public const int REASON_NORMAL = 12;
        public const int REASON_TRANSFER = 2;
        public const int REASON_FORWARDALL = 5;
        public const int REASON_FORWARDNOANSWER = 3;
        public const int REASON_FORWARDBUSY = 4;
        public const int REASON_REDIRECT = 6;
        public const int REASON_BLINDTRANSFER = 7;
        public const int REASON_CONFERENCE = 9;
        public const int REASON_PARK = 10;
        public const int REASON_UNPARK = 16;
        public const int REASON_PARKREMAINDER = 15;
        /// <summary>
        /// Same value, 15, as REASON_PARKREMAINDER; a switch over codes can list only one of them,
        /// since C# rejects duplicate case labels.
        /// </summary>
        public const int REASON_PARKREMINDER = 15;
        public const int REASON_BARGE = 20;
        public const int REASON_QSIG_PR = 23;
        public const int REASON_CALLPICKUP = 11;
        public const int REASON_IMMDIVERT = 21;
        public const int REASON_FAC_CMC = 22;
        public const int REASON_CCM_REDIRECTION = 26;
        public const int REASON_REFER = 24;
        public const int REASON_REPLACE = 25;
        public const int REASON_DPARK_CALLPARK = 27;
        public const int REASON_DPARK_REVERSION = 28;
        public const int REASON_DPARK_UNPARK = 29;
        public const int REASON_SILENTMONITORING = 31;
        public const int REASON_MOBILITY = 33;
        public const int REASON_MOBILITY_IVR = 34;
        public const int REASON_MOBILITY_CELLPICKUP = 35;
        public const int REASON_MOBILITY_HANDIN = 36;
        public const int REASON_MOBILITY_HANDOUT = 37;
        public const int REASON_MOBILITY_FOLLOWME = 38;
        public const int REASON_CLICK_TO_CONFERENCE = 39;
        public const int REASON_FORWARD_NO_RETRIEVE = 40;
        public const int REASON_SAF_CCD_PSTN_FAILOVER = 43;
        public const int REASON_EXTERNALCALLCONTROL = 42;
        public const int REASON_MEDIA_STREAMING = 44;
        /// <summary>
        /// Same value, 31, as REASON_SILENTMONITORING, so a code of 31 cannot tell the two apart.
        /// </summary>
        public const int REASON_CALL_MONITORING = 31;
        public const int REASON_QUEUING = 45;
        public const int REASON_DEQUEUING = 46;
        public const int REASON_DEQUEUING_TIMER_EXPIRED = 47;
        public const int REASON_DEQUEUING_AGENTS_BUSY = 48;
        public const int REASON_DEQUEUING_AGENTS_UNAVAILABLE = 49;
    }
}
