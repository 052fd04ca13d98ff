/*
 * Represents a call-control in-use event on a terminal connection. It is sealed and holds no data
 * of its own. It forwards the terminal connection plus the calling and called details to
 * CallCtlTermConnEvImpl under the name "CallCtlTermConnInUseEv". getID gives 217, and static setup
 * begins with the base class's hook.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlTermConnInUseEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlTermConnInUseEvImpl : CallCtlTermConnEvImpl, javax.telephony.callcontrol.events.CallCtlTermConnInUseEv, javax.telephony.callcontrol.events.CallCtlTermConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.TermConnEv
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void clh()
        {
        }

        // The constructor is internal, so only code in this assembly can create the event.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlTermConnInUseEvImpl(javax.telephony.TerminalConnection tc, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlTermConnInUseEv", tc, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 217;
        }

        [HideFromJava]
        static CallCtlTermConnInUseEvImpl()
        {
            CallCtlTermConnEvImpl.clf();
        }
    }
}
