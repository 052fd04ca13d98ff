/*
 * Address-level event for a change of pickup group. The constructor passes the fixed name, the
 * address and the caller's cause to AddrEvImpl, then stores the old and new groups. Each group has
 * its own getter, and neither getter checks or copies what it returns. Either group may be null,
 * because nothing checks them.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.calranex.jtapi.extensions.CalranexAddrPickupGroupChangedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CalranexAddrPickupGroupChangedEvImpl.java")]
    public class CalranexAddrPickupGroupChangedEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrPickupGroupChangedEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
    {
        internal com.calranex.jtapi.extensions.CalranexPickupGroup oldPickupGroup;

        internal com.calranex.jtapi.extensions.CalranexPickupGroup newPickupGroup;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void col()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddrPickupGroupChangedEvImpl(IntraProviderAddress address, int cause, com.calranex.jtapi.extensions.CalranexPickupGroup oldPickupGroup, com.calranex.jtapi.extensions.CalranexPickupGroup newPickupGroup)
            : base("CalranexAddrPickupGroupChangedEv", address, cause)
        {
            // Both fields are set to null and then overwritten by the arguments, so the final
            // values are whatever the caller passed, including null.
            this.oldPickupGroup = null;
            this.newPickupGroup = null;
            this.oldPickupGroup = oldPickupGroup;
            this.newPickupGroup = newPickupGroup;
        }

        public override sealed int getID()
        {
            // A fixed event ID, sealed against override. It differs from the other event IDs here.
            return unchecked(1073750036);
        }

        public com.calranex.jtapi.extensions.CalranexPickupGroup getNewPickupGroup()
        {
            // Returns the group after the change, as passed in the fourth constructor argument.
            return this.newPickupGroup;
        }

        public com.calranex.jtapi.extensions.CalranexPickupGroup getOldPickupGroup()
        {
            // Returns the group before the change, as passed in the third constructor argument.
            return this.oldPickupGroup;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CalranexAddrPickupGroupChangedEvImpl()
        {
            // Calls AddrEvImpl.ckb() once, before the class is first used.
            com.calranex.jtapi.AddrEvImpl.ckb();
        }
    }
}
