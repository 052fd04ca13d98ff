/*
 * Represents a call-control alerting event on a connection as a sealed object built once and then
 * read through inherited members plus getID. Its constructor forwards every argument to
 * CallCtlConnEvImpl with the fixed name "CallCtlConnAlertingEv". Its static constructor calls that
 * base class's hook, so the base type is initialised first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnAlertingEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnAlertingEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnAlertingEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        // Empty on purpose; calling it only makes sure this class's static constructor has run.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ckr()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnAlertingEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlConnAlertingEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            // This identifier does not repeat among the sibling event classes, which use 203
            // through 220.
            return 203;
        }

        [HideFromJava]
        static CallCtlConnAlertingEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
