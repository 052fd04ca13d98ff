/*
 * Provider-level event for an address added to a terminal. Its name is built from the address
 * name, and it forwards the provider, the fixed code 100 and the caller's extra code to
 * ProvEvImpl. It stores the address and terminal for the getters. The address must be non-null,
 * because its name is read while the base call is built.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrAddedToTerminalEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrAddedToTerminalEvImpl.java")]
    public sealed class CalranexAddrAddedToTerminalEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrAddedToTerminalEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
    {
        internal javax.telephony.Address address;

        internal javax.telephony.Terminal terminal;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cnw()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrAddedToTerminalEvImpl(ProviderImpl provider, javax.telephony.Address address, javax.telephony.Terminal terminal, int extra)
            : base(new java.lang.StringBuffer().append("CalranexAddrAddedToTerminalEv ").append(address.getName()).toString(), provider, 100, extra)
        {
            this.address = address;
            this.terminal = terminal;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073750022);
        }

        public javax.telephony.Address getAddress()
        {
            return this.address;
        }

        public javax.telephony.Terminal getTerminal()
        {
            // Returns the stored terminal uncast, as a plain Terminal.
            return this.terminal;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrAddedToTerminalEvImpl()
        {
            // Calls ProvEvImpl.cvt() once, before the class is first used.
            com.calranex.jtapi.ProvEvImpl.cvt();
        }
    }
}
