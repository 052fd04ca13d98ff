/*
 * Answers address capability queries with fixed values and holds no state. Observing, getting,
 * setting and cancelling forwarding, and setting message waiting are reported as available;
 * getting or setting do-not-disturb and getting message waiting are not. The same object serves
 * both the core and call-control address capability interfaces.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [ImplementsAttribute(new string[] {
    "javax.telephony.capabilities.AddressCapabilities",
    "javax.telephony.callcontrol.capabilities.CallControlAddressCapabilities"})]
    [SourceFile("CTQF")]
    internal class AddressCapabilitiesImpl : java.lang.Object, javax.telephony.capabilities.AddressCapabilities, javax.telephony.callcontrol.capabilities.CallControlAddressCapabilities
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AddressCapabilitiesImpl()
        {
        }

        public bool isObservable() => true;

        public bool canSetForwarding() => true;

        public bool canGetForwarding() => true;

        public bool canCancelForwarding() => true;

        public bool canGetDoNotDisturb() => false;

        public bool canSetDoNotDisturb() => false;

        public bool canGetMessageWaiting() => false;

        public bool canSetMessageWaiting() => true;
    }
}
