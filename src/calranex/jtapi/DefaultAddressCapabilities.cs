/*
 * Reports a fixed set of address capabilities for both the core and the call-control JTAPI
 * interfaces. Every query answers false, so callers that check these flags treat observing,
 * forwarding, do-not-disturb, message waiting and call routing as unsupported. No state is kept,
 * so any instance answers the same.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using javax.telephony.callcontrol.capabilities;
using javax.telephony.capabilities;

namespace com.calranex.jtapi
{
	[Implements(new string[]
	{
		"javax.telephony.capabilities.AddressCapabilities",
		"javax.telephony.callcontrol.capabilities.CallControlAddressCapabilities"
	}), SourceFile("CTQF")]
	internal sealed class DefaultAddressCapabilities : Object, AddressCapabilities, CallControlAddressCapabilities
	{
		// Internal, so only code in this assembly can create instances.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DefaultAddressCapabilities()
		{
		}
		
		public bool isObservable()
		{
			return false;
		}
		
		public bool canSetForwarding()
		{
			return false;
		}
		
		public bool canGetForwarding()
		{
			return false;
		}
		
		public bool canCancelForwarding()
		{
			return false;
		}
		
		public bool canGetDoNotDisturb()
		{
			return false;
		}
		
		public bool canSetDoNotDisturb()
		{
			return false;
		}
		
		public bool canGetMessageWaiting()
		{
			return false;
		}
		
		public bool canSetMessageWaiting()
		{
			return false;
		}
		
		public bool canRouteCalls()
		{
			return false;
		}
	}
}
