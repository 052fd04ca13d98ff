/*
 * Represents a call-control bridged event on a terminal connection rather than a connection. For
 * that reason it derives from CallCtlTermConnEvImpl and takes a TerminalConnection first. The
 * constructor forwards everything with the name "CallCtlTermConnBridgedEv" and stores nothing
 * itself. getID answers 214. The static constructor calls CallCtlTermConnEvImpl.clf, so that
 * class, and through it TermConnEvImpl, is initialised first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlTermConnBridgedEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlTermConnBridgedEvImpl : CallCtlTermConnEvImpl, javax.telephony.callcontrol.events.CallCtlTermConnBridgedEv, javax.telephony.callcontrol.events.CallCtlTermConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.TermConnEv
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void cld()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlTermConnBridgedEvImpl(javax.telephony.TerminalConnection tc, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlTermConnBridgedEv", tc, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 214;
        }

        [HideFromJava]
        static CallCtlTermConnBridgedEvImpl()
        {
            CallCtlTermConnEvImpl.clf();
        }
    }
}
