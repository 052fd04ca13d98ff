/*
 * Provider-level event that carries the address that was activated. The constructor passes the
 * fixed name "CalranexAddrActivatedEv" and the provider to ProvEvImpl, then stores the address for
 * getAddress. Unlike the created, added and removed events, it passes no cause or extra code.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrActivatedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrActivatedEvImpl.java")]
    public sealed class CalranexAddrActivatedEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrActivatedEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
    {
        // Stored as given. The event name does not read it, so a null address is accepted here and
        // is returned by getAddress.
        internal javax.telephony.Address address;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cnu()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrActivatedEvImpl(ProviderImpl provider, javax.telephony.Address address)
            : base("CalranexAddrActivatedEv", provider)
        {
            this.address = address;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073741842);
        }

        public javax.telephony.Address getAddress()
        {
            return this.address;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrActivatedEvImpl()
        {
            // The static constructor calls ProvEvImpl.cvt() once, before this class is first used.
            com.calranex.jtapi.ProvEvImpl.cvt();
        }
    }
}
