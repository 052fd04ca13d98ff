/*
 * Address-level event that reports a change in auto-accept status on one terminal of an address.
 * The constructor passes the fixed name, the address and the fixed cause 100 to AddrEvImpl, then
 * keeps the terminal and the status value. getTerminal narrows the terminal to CalranexTerminal
 * only when it is read, so the type is checked at that point and not at construction.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrAutoAcceptStatusChangedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrAutoAcceptStatusChangedEvImpl.java")]
    public sealed class CalranexAddrAutoAcceptStatusChangedEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrAutoAcceptStatusChangedEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        internal javax.telephony.Terminal terminal;

        // A raw int kept exactly as the caller supplied it. It is not checked against any range.
        internal int autoAcceptStatus;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cnx()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrAutoAcceptStatusChangedEvImpl(IntraProviderAddress address, javax.telephony.Terminal terminal, int autoAcceptStatus)
            : base("CalranexAddrAutoAcceptStatusChangedEv", address, 100)
        {
            this.terminal = terminal;
            this.autoAcceptStatus = autoAcceptStatus;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073750024);
        }

        // The stored Terminal is cast to CalranexTerminal, so a terminal of another type throws
        // InvalidCastException here instead of at construction.
        public com.calranex.jtapi.extensions.CalranexTerminal getTerminal()
        {
            return (com.calranex.jtapi.extensions.CalranexTerminal)this.terminal;
        }

        public int getAutoAcceptStatus()
        {
            // Returns the status stored by the constructor, unchanged.
            return this.autoAcceptStatus;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrAutoAcceptStatusChangedEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
