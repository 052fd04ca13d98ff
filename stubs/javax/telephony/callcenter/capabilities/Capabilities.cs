// Stand-in for the JTAPI standard interfaces of package javax.telephony.callcenter.capabilities,
// with the members the repo's capability classes provide.
namespace javax.telephony.callcenter.capabilities
{
	using javax.telephony.capabilities;

	public interface CallCenterProviderCapabilities : ProviderCapabilities
	{
		bool canGetRouteableAddresses();
		bool canGetACDAddresses();
		bool canGetACDManagerAddresses();
	}

	public interface RouteAddressCapabilities : AddressCapabilities
	{
		bool canRouteCalls();
	}
}
