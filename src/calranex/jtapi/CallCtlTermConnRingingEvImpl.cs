/*
 * Represents a call-control ringing event on a terminal connection, adding nothing to the shared
 * call details. Construction delegates to CallCtlTermConnEvImpl with a name string and the
 * caller's arguments in their original order. getID returns 218. The static constructor calls
 * CallCtlTermConnEvImpl.clf, so the base chain is initialised before this type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlTermConnRingingEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlTermConnRingingEvImpl : CallCtlTermConnEvImpl, javax.telephony.callcontrol.events.CallCtlTermConnRingingEv, javax.telephony.callcontrol.events.CallCtlTermConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.TermConnEv
    {
        // Empty hook; a call to it just makes sure this class's static constructor has run.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void cli()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlTermConnRingingEvImpl(javax.telephony.TerminalConnection tc, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlTermConnRingingEvImpl", tc, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 218;
        }

        [HideFromJava]
        static CallCtlTermConnRingingEvImpl()
        {
            CallCtlTermConnEvImpl.clf();
        }
    }
}
