/*
 * Address-level event that reports an address coming into service on a terminal. The constructor
 * passes the fixed name "CalranexAddrInServiceEv", the address and the fixed cause 100 to
 * AddrEvImpl, then stores the terminal. getTerminal narrows the terminal to CalranexTerminal each
 * time it is read.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrInServiceEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrInServiceEvImpl.java")]
    public sealed class CalranexAddrInServiceEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrInServiceEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        // Stored without a type check. A null terminal is kept, and the cast in getTerminal passes
        // null through.
        internal javax.telephony.Terminal terminal;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cof()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrInServiceEvImpl(IntraProviderAddress address, javax.telephony.Terminal terminal)
            : base("CalranexAddrInServiceEv", address, 100)
        {
            this.terminal = terminal;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073750018);
        }

        // The cast throws if the stored terminal is not a CalranexTerminal.
        public com.calranex.jtapi.extensions.CalranexTerminal getTerminal()
        {
            return (com.calranex.jtapi.extensions.CalranexTerminal)this.terminal;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrInServiceEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
