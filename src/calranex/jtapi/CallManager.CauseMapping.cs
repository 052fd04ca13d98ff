using System.Runtime.CompilerServices;
using com.calranex.cti.client;

namespace com.calranex.jtapi {
    public sealed partial class CallManager : java.lang.Object {

        internal static int ctiDebugTraceEnabled(int code)
        {
            switch (code) {
                case -1593835503:
                case 17:
                case 1174405137:
                case 1258291217:
                case 1291845649:
                    return 17;
                case 18:
                case 20:
                case 1073741842:
                    return 18;
                case 4:
                    return 4;
                case 53:
                case 100:
                case 102:
                case 111:
                case 150995046:
                case 1476395110:
                    return 101;
                case 122:
                case 123:
                    return 102;
                case -1560281087:
                case 1:
                case 3:
                case 22:
                case 25:
                case 27:
                case 28:
                case 83886081:
                case 184549398:
                case 1107296281:
                case 1124073497:
                case 1140850716:
                case 1157627905:
                    return 103;
                case 6:
                    return 104;
                case 44:
                case 47:
                case 49:
                case 50:
                    return 107;
                case 34:
                case 42:
                case 125:
                    return 108;
                case 2:
                case 29:
                case 38:
                case 41:
                case 16777257:
                case 1090519081:
                case 1409286185:
                case 1442840614:
                case 1459617833:
                    return 109;
                // Any unlisted code, zero included, maps to 100.
                default:
                    return 100;
            }
        }

        internal static int ctiDebugTrace(int code)
        {
            // Only raw 17 yields 203; other codes the table maps to 17, such as 1174405137, still
            // return 17.
            if (code == 17) {
                return 203;
            }

            return ctiDebugTraceEnabled(code);
        }

        /// <summary>
        /// The feature reason an event carries for a call reason. The CTI reason codes and the
        /// CalranexFeatureReason values are the same numbers (2 transfer, 9 conference, 10 park,
        /// 12 normal, ...), so the reason is passed on unchanged.
        /// </summary>
        internal int getCallSecurityStatus(int reason)
        {
            return reason;
        }

        /// <summary>
        /// True for a conference party: an address or party name starting with "Conference", as
        /// the bridge's display name "Conference" and the pseudo-address "ConferenceBridge" do.
        /// </summary>
        internal bool callState(string name)
        {
            return name != null && java.lang.String.instancehelper_startsWith(name, "Conference");
        }

        /// <summary>
        /// The directed-park prefix code in a display name: the text between "Park Number:(" and
        /// the first ')', as "Park Number:(4567)" gives "4567". Null when the name has no marker.
        /// </summary>
        internal string getCalledAddress(string name)
        {
            if (name != null && name.IndexOf("Park Number:(") >= 0)
            {
                int start = name.IndexOf("Park Number:(") + 13;
                return name.Substring(start, name.IndexOf(")") - start);
            }
            return null;
        }

        /// <summary>
        /// Events for one CallManager are applied one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void CTQF(ICCNCall cticall, int eventId, int newState, AddressImpl address, int extra, int cause, string detail, int reason, JTAPICallInfo callInfo, int option)
        {
            // -1 marks an absent reason, which is then read from callInfo.
            if (reason == -1) {
                reason = callInfo.getReason();
            }

            // Resolved first because INITIAL_CAUSE receives the adjusted cause.
            cause = this.getCallPresentable(cause, reason);
            Event ev = EventList.getEvent(eventId);
            Assert.postCondition(this.cnc.getCallID(), ev != null, "event != null", this.cnb);

            this.INITIAL_CAUSE(cticall, eventId, newState, address, extra, cause, detail, reason, callInfo, option);
            if (eventId != 1) {
                this.endpointType(cticall, callInfo, address);
            }

            this.TYPE();
            this.getCallCtlCause();
        }

        internal int getCallPresentable(int cause, int reason)
        {
            int mappedCause = JTAPIDecoder.getCallCtlCauseFromReason(reason);
            // -1 means the reason has no mapping. Reason 9 applies only when inConference() is true,
            // reason 2 only when getCallControlState() is true; otherwise the passed cause stands.
            if (mappedCause != -1 && (reason != 9 || this.inConference()) && !(reason == 2 && !this.getCallControlState())) {
                cause = mappedCause;
            }

            // These run after the reason mapping and override it: when inConference() is true the
            // result is always 207, whatever came in.
            if (this.inConference()) {
                cause = 207;
            } else if (this.getCallControlState()) {
                cause = 212;
            }

            return cause;
        }
    }
}
