using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrIntercomInfoRestorationFailedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrIntercomInfoRestorationFailedEvImpl.java")]
    public class CalranexAddrIntercomInfoRestorationFailedEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrIntercomInfoRestorationFailedEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void coh()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddrIntercomInfoRestorationFailedEvImpl(string name, com.calranex.jtapi.extensions.CalranexIntercomAddress intercomAddress, int cause)
            : base(name, (IntraProviderAddress)intercomAddress, cause)
        {
        }

        public com.calranex.jtapi.extensions.CalranexIntercomAddress getIntercomAddress()
        {
            return (com.calranex.jtapi.extensions.CalranexIntercomAddress)this.I;
        }

        public override sealed int getID()
        {
            // A sealed, fixed event ID; this is the only member that differs from the
            // intercom-changed event.
            return unchecked(1073750032);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrIntercomInfoRestorationFailedEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
