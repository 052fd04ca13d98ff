using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrIntercomInfoChangedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrIntercomInfoChangedEvImpl.java")]
    public class CalranexAddrIntercomInfoChangedEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrIntercomInfoChangedEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cog()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddrIntercomInfoChangedEvImpl(string name, com.calranex.jtapi.extensions.CalranexIntercomAddress intercomAddress, int cause)
            : base(name, (IntraProviderAddress)intercomAddress, cause)
        {
        }

        public com.calranex.jtapi.extensions.CalranexIntercomAddress getIntercomAddress()
        {
            // Casts the inherited field I. This throws if the field holds something that is not a
            // CalranexIntercomAddress.
            return (com.calranex.jtapi.extensions.CalranexIntercomAddress)this.I;
        }

        public override sealed int getID()
        {
            // A fixed event ID, sealed so subclasses keep it. It differs from the other event IDs
            // here.
            return unchecked(1073750025);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrIntercomInfoChangedEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
