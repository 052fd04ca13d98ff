/*
 * Represents a call-control event of unknown kind on a terminal connection; it has the highest id
 * of the sibling classes. Its constructor tags the arguments "CallCtlTermConnUnknownEv" and
 * forwards them to CallCtlTermConnEvImpl; getID returns 220. The static constructor calls the base
 * hook, so CallCtlTermConnEvImpl and TermConnEvImpl are initialised first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlTermConnUnknownEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlTermConnUnknownEvImpl : CallCtlTermConnEvImpl, javax.telephony.callcontrol.events.CallCtlTermConnUnknownEv, javax.telephony.callcontrol.events.CallCtlTermConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.TermConnEv
    {
        // Empty; calling it only runs this type's static constructor, if that has not run yet.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void clk()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlTermConnUnknownEvImpl(javax.telephony.TerminalConnection tc, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlTermConnUnknownEv", tc, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 220;
        }

        [HideFromJava]
        static CallCtlTermConnUnknownEvImpl()
        {
            CallCtlTermConnEvImpl.clf();
        }
    }
}
