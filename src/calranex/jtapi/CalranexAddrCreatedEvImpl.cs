/*
 * Provider-level event for a newly created address. The name is built from the address name, and
 * the provider, the fixed code 100 and the caller's extra code go to ProvEvImpl. The address is
 * then kept for getAddress. A null address fails during construction, because its name is read in
 * the base call.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrCreatedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrCreatedEvImpl.java")]
    public sealed class CalranexAddrCreatedEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrCreatedEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
    {
        internal javax.telephony.Address address;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cny()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CalranexAddrCreatedEvImpl(ProviderImpl provider, javax.telephony.Address address, int extra)
            : base(new java.lang.StringBuffer().append("CalranexAddrCreatedEv ").append(address.getName()).toString(), provider, 100, extra)
        {
            this.address = address;
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type, distinct from the other event IDs here.
            return unchecked(1073750017);
        }

        public javax.telephony.Address getAddress()
        {
            return this.address;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrCreatedEvImpl()
        {
            // Calls ProvEvImpl.cvt() once, before the class is first used.
            com.calranex.jtapi.ProvEvImpl.cvt();
        }
    }
}
