/*
 * Represents a call-control offered event on a connection. Beyond the shared call details, it
 * carries two calling-party InetAddress references, one held in a field named for IPv6. It
 * implements both the standard offered-event interface and an extension interface. The constructor
 * delegates the common arguments to CallCtlConnEvImpl under the name "CallCtlConnOfferedEv", then
 * keeps both addresses as given.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [Implements(new string[] { "com.calranex.jtapi.extensions.CalranexCallCtlConnOfferedEv" })]
    [SourceFile("CTQF")]
    public sealed class CallCtlConnOfferedEvImpl : CallCtlConnEvImpl, com.calranex.jtapi.extensions.CalranexCallCtlConnOfferedEv, javax.telephony.callcontrol.events.CallCtlConnOfferedEv, javax.telephony.callcontrol.events.CallCtlConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.ConnEv
    {
        // Stored as passed, with no check, and returned as is by getCallingPartyIpAddr.
        internal java.net.InetAddress callingPartyIpAddr;
        // Returned by getCallingPartyIpAddr_v6 and kept in its own field, so both addresses can be
        // reported from the same event.
        internal java.net.InetAddress callingPartyIpAddrV6;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void cla()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnOfferedEvImpl(javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed, java.net.InetAddress callingPartyIpAddr, java.net.InetAddress callingPartyIpAddrV6) : base("CallCtlConnOfferedEv", conn, cause, metaCode, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
            // Assigned after the base constructor has returned, so both fields are unset while it
            // runs.
            this.callingPartyIpAddr = callingPartyIpAddr;
            this.callingPartyIpAddrV6 = callingPartyIpAddrV6;
        }

        public sealed override int getID()
        {
            // 211, within the 203 to 220 range used by the sibling event classes.
            return 211;
        }

        public java.net.InetAddress getCallingPartyIpAddr()
        {
            return callingPartyIpAddr;
        }

        public java.net.InetAddress getCallingPartyIpAddr_v6()
        {
            return callingPartyIpAddrV6;
        }

        [HideFromJava]
        static CallCtlConnOfferedEvImpl()
        {
            CallCtlConnEvImpl.ckv();
        }
    }
}
