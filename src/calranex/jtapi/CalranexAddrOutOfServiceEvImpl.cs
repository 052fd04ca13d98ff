/*
 * The constructor passes the fixed name "CalranexAddrOutOfServiceEv", the address and the caller's
 * cause to AddrEvImpl, then keeps the terminal. getTerminal narrows that terminal to
 * CalranexTerminal only when it is read, so a terminal of the wrong type is accepted here and
 * fails later. The cause parameter comes before the terminal, which is the reverse of the
 * in-service event.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    /// <summary>
    /// Address event that reports the address going out of service. Unlike the in-service event, it
    /// takes a cause and also implements CalranexOutOfServiceEv.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrOutOfServiceEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrOutOfServiceEvImpl.java")]
    public sealed class CalranexAddrOutOfServiceEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrOutOfServiceEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv, com.calranex.jtapi.extensions.CalranexOutOfServiceEv
    {
        // Stored unchecked. A null terminal is kept, and getTerminal returns null for it.
        internal javax.telephony.Terminal terminal;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void coj()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrOutOfServiceEvImpl(IntraProviderAddress address, int cause, javax.telephony.Terminal terminal)
            : base("CalranexAddrOutOfServiceEv", address, cause)
        {
            this.terminal = terminal;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073750019);
        }

        // The cast throws if the stored terminal is not a CalranexTerminal.
        public com.calranex.jtapi.extensions.CalranexTerminal getTerminal()
        {
            return (com.calranex.jtapi.extensions.CalranexTerminal)this.terminal;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrOutOfServiceEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
