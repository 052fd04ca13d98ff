/*
 * Represents a call-control network-reached event on a connection and stores nothing beyond the
 * shared call details. The constructor labels the event "CallCtlConnNetworkReachedEv" and
 * delegates to the base. The static constructor starts the chain of base-class static setup
 * through CallCtlConnEvImpl and ConnEvImpl.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnNetworkReachedEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnNetworkReachedEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnNetworkReachedEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ckz()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnNetworkReachedEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlConnNetworkReachedEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            // 210; the values across the sibling classes do not repeat, so the id alone identifies
            // the concrete class.
            return 210;
        }

        [HideFromJava]
        static CallCtlConnNetworkReachedEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
