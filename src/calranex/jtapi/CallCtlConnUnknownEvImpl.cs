/*
 * Represents a call-control event of unknown kind on a connection, carrying only the shared call
 * details. Its constructor tags them "CallCtlConnUnknownEv" and forwards them to
 * CallCtlConnEvImpl. getID returns 213, and the static constructor triggers the base class's setup
 * before this type is used.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnUnknownEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnUnknownEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnUnknownEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        // Empty; calling it just makes sure this type's static constructor has executed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void clc()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnUnknownEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlConnUnknownEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 213;
        }

        [HideFromJava]
        static CallCtlConnUnknownEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
