/*
 * Represents a call-control failed event on a connection, built once and then read through
 * inherited members. The constructor adds the name "CallCtlConnFailedEv" and forwards the rest to
 * CallCtlConnEvImpl's shorter constructor. As a result, the base receives the id argument 136,
 * while getID here answers 207. Static setup runs the base hook first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnFailedEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnFailedEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnFailedEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        // Empty; a call to it exists only to start this class's static constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ckw()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnFailedEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlConnFailedEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 207;
        }

        [HideFromJava]
        static CallCtlConnFailedEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
