/*
 * Represents a call-control network-alerting event on a connection. Like its siblings, it is
 * sealed, adds no fields and forwards construction to CallCtlConnEvImpl, here under the name
 * "CallCtlConnNetworkAlertingEv". getID answers with a fixed value, 209 here. Its static
 * constructor calls CallCtlConnEvImpl.ckv, so the base class's static setup happens first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnNetworkAlertingEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnNetworkAlertingEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnNetworkAlertingEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        // Has no body; its only effect is that invoking it runs this class's static constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void cky()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnNetworkAlertingEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlConnNetworkAlertingEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 209;
        }

        [HideFromJava]
        static CallCtlConnNetworkAlertingEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
