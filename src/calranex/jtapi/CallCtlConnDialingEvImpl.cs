/*
 * Carries a call-control dialing event on a connection together with the digits string supplied by
 * the creator. The constructor hands the shared call details to CallCtlConnEvImpl under the name
 * "CallCtlConnDialingEv", then keeps digits. getDigits returns digits exactly as stored, null
 * included. The static constructor calls the base hook, so CallCtlConnEvImpl is initialised before
 * this type is used.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnDialingEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnDialingEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnDialingEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        // Set by the constructor and not changed anywhere in this class.
        internal string digits;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void cks()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnDialingEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, string digits, int callType, int trunkUsed) : base("CallCtlConnDialingEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
            this.digits = digits;
        }

        public sealed override int getID()
        {
            // 204, one step above the alerting event's 203.
            return 204;
        }

        public string getDigits()
        {
            return digits;
        }

        [HideFromJava]
        static CallCtlConnDialingEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
