/*
 * Provider-level event that pairs an activated address with the terminal it was activated on. The
 * constructor passes the fixed name "CalranexAddrActivatedOnTerminalEv" and the provider to
 * ProvEvImpl, then stores both objects unchanged for getAddress and getTerminal. Neither argument
 * is read during construction, so null values pass through to the getters.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrActivatedOnTerminalEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrActivatedOnTerminalEvImpl.java")]
    public sealed class CalranexAddrActivatedOnTerminalEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrActivatedOnTerminalEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
    {
        // The address passed to the constructor. It is not copied, so callers see the same
        // instance through getAddress.
        internal javax.telephony.Address address;

        // Returned as a plain Terminal with no cast, unlike the address events that narrow their
        // terminal to CalranexTerminal.
        internal javax.telephony.Terminal terminal;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cnv()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrActivatedOnTerminalEvImpl(ProviderImpl provider, javax.telephony.Address address, javax.telephony.Terminal terminal)
            : base("CalranexAddrActivatedOnTerminalEv", provider)
        {
            this.address = address;
            this.terminal = terminal;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073741844);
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
        static CalranexAddrActivatedOnTerminalEvImpl()
        {
            // Calls ProvEvImpl.cvt() once, before the class is first used.
            com.calranex.jtapi.ProvEvImpl.cvt();
        }
    }
}
