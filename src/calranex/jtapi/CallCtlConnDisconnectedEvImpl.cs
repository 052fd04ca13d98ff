/*
 * Represents a call-control disconnected event on a connection and holds no data beyond what
 * CallCtlConnEvImpl stores. Construction forwards every argument unchanged and adds only the name
 * "CallCtlConnDisconnectedEv"; getID reports 205. The static constructor runs
 * CallCtlConnEvImpl.ckv, so the base class's static setup, and through it ConnEvImpl's, happens
 * before this class is first used.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnDisconnectedEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnDisconnectedEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnDisconnectedEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        // Does nothing itself; a call to it only forces this type's static initialisation.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ckt()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnDisconnectedEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlConnDisconnectedEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 205;
        }

        [HideFromJava]
        static CallCtlConnDisconnectedEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
