/*
 * Address-level event that carries the details of a park operation. The constructor gives
 * AddrEvImpl the fixed name, the address and the caller's cause. It then stores the park state, a
 * string transaction ID, a call ID, the park DN and partition, the parked party and partition, and
 * a terminal. Each value has a getter that returns it as stored, with no checks or copies. The
 * terminal comes back as a plain Terminal, without the CalranexTerminal cast some other address
 * events use.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrParkStatusEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrParkStatusEvImpl.java")]
    public class CalranexAddrParkStatusEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrParkStatusEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        // A raw int taken from the caller. The class gives it no range or meaning.
        internal int parkState;

        // A string here, unlike the int transaction ID in the monitoring-terminated event.
        internal string transactionId;

        internal com.calranex.jtapi.extensions.CalranexCallID calranexCallId;

        // The DN and its partition are held in separate fields. The same is true for the parked
        // party, so each pair must be read together to identify a number.
        internal string parkDN;

        internal string parkDNPartition;

        internal string parkedParty;

        internal string parkedPartyPartition;

        internal javax.telephony.Terminal terminal;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cok()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddrParkStatusEvImpl(IntraProviderAddress address, int parkState, string transactionId, com.calranex.jtapi.extensions.CalranexCallID calranexCallId, string parkDN, string parkDNPartition, string parkedParty, string parkedPartyPartition, javax.telephony.Terminal terminal, int cause)
            : base("CalranexAddrParkStatusEv", address, cause)
        {
            this.parkState = parkState;
            this.transactionId = transactionId;
            this.calranexCallId = calranexCallId;
            this.parkDN = parkDN;
            this.parkDNPartition = parkDNPartition;
            this.parkedParty = parkedParty;
            this.parkedPartyPartition = parkedPartyPartition;
            this.terminal = terminal;
        }

        public int getParkState()
        {
            return this.parkState;
        }

        public string getTransactionID()
        {
            return this.transactionId;
        }

        public com.calranex.jtapi.extensions.CalranexCallID getCalranexCallID()
        {
            return this.calranexCallId;
        }

        public string getParkDN()
        {
            return this.parkDN;
        }

        public string getParkDNPartition()
        {
            return this.parkDNPartition;
        }

        public string getParkedParty()
        {
            return this.parkedParty;
        }

        public string getParkedPartyPartition()
        {
            return this.parkedPartyPartition;
        }

        public javax.telephony.Terminal getTerminal()
        {
            // Returned uncast, so any Terminal implementation, or null, is acceptable here.
            return this.terminal;
        }

        public override sealed int getID()
        {
            // A fixed event ID, sealed against override. It differs from the other event IDs here.
            return unchecked(1073750034);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrParkStatusEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
