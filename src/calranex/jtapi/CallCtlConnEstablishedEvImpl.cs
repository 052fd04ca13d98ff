/*
 * Represents a call-control established event on a connection and adds no fields. Its constructor
 * passes the connection, cause, meta code, the three addresses, the calling terminal, the call
 * type and the trunk to CallCtlConnEvImpl, along with the name "CallCtlConnEstablishedEv". getID
 * returns the constant 206, which tells this class apart from its siblings.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "javax.telephony.callcontrol.events.CallCtlConnEstablishedEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnEstablishedEvImpl : CallCtlConnEvImpl, javax.telephony.callcontrol.events.CallCtlConnEstablishedEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void cku()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnEstablishedEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base("CallCtlConnEstablishedEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        public sealed override int getID()
        {
            return 206;
        }

        [HideFromJava]
        static CallCtlConnEstablishedEvImpl()
        {
            // Touches the base class first, so its static constructor has run before this one
            // finishes.
            CallCtlConnEvImpl.ckv();
        }
    }
}
