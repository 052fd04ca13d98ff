/*
 * Represents a call-control queued event on a connection and adds the queue position reported with
 * it. The constructor passes the shared call details to CallCtlConnEvImpl as "CallCtlConnQueuedEv"
 * and then stores numberInQueue. getNumberInQueue returns that value unchanged. Any int, zero or
 * negative included, is kept as given. Static setup runs the base hook first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnQueuedEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnQueuedEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnQueuedEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        internal int numberInQueue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void clb()
        {
        }

        // Unlike the other connection events, numberInQueue sits between lastRedirectedAddress and
        // callType, so callers must match this order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnQueuedEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int numberInQueue, int callType, int trunkUsed) : base("CallCtlConnQueuedEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
            this.numberInQueue = numberInQueue;
        }

        public sealed override int getID()
        {
            return 212;
        }

        public int getNumberInQueue()
        {
            return numberInQueue;
        }

        [HideFromJava]
        static CallCtlConnQueuedEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
