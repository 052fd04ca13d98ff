/*
 * Provider-level event for an address removed from a terminal. The event name joins the address
 * name and the terminal name. The provider, the fixed code 100 and the caller's extra code go to
 * ProvEvImpl, and both objects are stored for their getters. Both the address and the terminal
 * must be non-null, because their names are read while the base call is built.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrRemovedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrRemovedEvImpl.java")]
    public sealed class CalranexAddrRemovedEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrRemovedEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
    {
        internal javax.telephony.Address address;

        internal javax.telephony.Terminal terminal;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void coo()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrRemovedEvImpl(ProviderImpl provider, javax.telephony.Address address, javax.telephony.Terminal terminal, int extra)
            : base(new java.lang.StringBuffer().append("CalranexAddrRemovedEv ").append(address.getName()).append(" ").append(terminal.getName()).toString(), provider, 100, extra)
        {
            this.address = address;
            this.terminal = terminal;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073750020);
        }

        public javax.telephony.Address getAddress()
        {
            return this.address;
        }

        public javax.telephony.Terminal getTerminal()
        {
            return this.terminal;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrRemovedEvImpl()
        {
            // Calls ProvEvImpl.cvt() once, before the class is first used.
            com.calranex.jtapi.ProvEvImpl.cvt();
        }
    }
}
