/*
 * Address-level event for the end of a monitoring session. The constructor gives AddrEvImpl the
 * fixed name, the address and the caller's cause. It then stores five values: a transaction
 * number, the target DN, the target partition, the target call number and the initiating device
 * name. Each value has a getter that returns it unchanged. None of them are checked, so null
 * strings and any int values pass straight through.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrMonitoringTerminatedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrMonitoringTerminatedEvImpl.java")]
    public class CalranexAddrMonitoringTerminatedEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrMonitoringTerminatedEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        // Kept as an int, unlike the park status event, which stores its transaction ID as a
        // string.
        internal int transactionId;

        // The target DN and target partition are stored separately. Each getter returns only its
        // own part.
        internal string monitorTargetDN;

        internal string monitorTargetPartition;

        internal int monitorTargetCallId;

        // Stored as a string name only, with no lookup of a device object.
        internal string monitorInitiatorDeviceName;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void coi()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddrMonitoringTerminatedEvImpl(IntraProviderAddress address, int transactionId, int cause, string monitorTargetDN, string monitorTargetPartition, int monitorTargetCallId, string monitorInitiatorDeviceName)
            : base("CalranexAddrMonitoringTerminatedEv", address, cause)
        {
            this.transactionId = transactionId;
            this.monitorTargetDN = monitorTargetDN;
            this.monitorTargetPartition = monitorTargetPartition;
            this.monitorTargetCallId = monitorTargetCallId;
            this.monitorInitiatorDeviceName = monitorInitiatorDeviceName;
        }

        public int getTransactionID()
        {
            // Returns the int given at construction; the "ID" in the method name maps to the
            // transactionId field.
            return this.transactionId;
        }

        public string getMonitorTargetDN()
        {
            return this.monitorTargetDN;
        }

        public string getMonitorTargetPartition()
        {
            return this.monitorTargetPartition;
        }

        public int getMonitorTargetCallID()
        {
            return this.monitorTargetCallId;
        }

        public string getMonitorInitiatorDeviceName()
        {
            return this.monitorInitiatorDeviceName;
        }

        public override sealed int getID()
        {
            // A fixed event ID, sealed against override. It differs from the other event IDs here.
            return unchecked(1073750026);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrMonitoringTerminatedEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
