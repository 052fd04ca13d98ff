/*
 * Address-level event for a change in recording configuration on a terminal. The constructor
 * passes the fixed name, the address and the caller's cause to AddrEvImpl. It then stores the
 * terminal and an int configuration value, each returned unchanged by its getter. The terminal is
 * returned as a plain Terminal, without a cast.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrRecordingConfigChangedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrRecordingConfigChangedEvImpl.java")]
    public class CalranexAddrRecordingConfigChangedEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrRecordingConfigChangedEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        internal javax.telephony.Terminal terminal;

        // A raw int with no range check; this class gives the value no meaning.
        internal int recordingConfig;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void con()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddrRecordingConfigChangedEvImpl(IntraProviderAddress address, javax.telephony.Terminal terminal, int cause, int recordingConfig)
            : base("CalranexAddrRecordingConfigChangedEv", address, cause)
        {
            this.terminal = terminal;
            this.recordingConfig = recordingConfig;
        }

        public javax.telephony.Terminal getTerminal()
        {
            return this.terminal;
        }

        public int getRecordingConfig()
        {
            return this.recordingConfig;
        }

        public override sealed int getID()
        {
            // A fixed event ID, sealed against override. It differs from the other event IDs here.
            return unchecked(1073750033);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrRecordingConfigChangedEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
