namespace com.calranex.jtapi
{
	using RouteAddressCapabilities = javax.telephony.callcenter.capabilities.RouteAddressCapabilities;

	/// <summary>
	/// RouteAddressCapabilitiesImpl implements RouteAddressCapabilities interface.
	/// The canRouteCalls() call indicates that the RouteAddress 
	/// can be used as a route point and the RouteCallback 
	/// can be added to the RouteAddress.
	/// </summary>
	/// <seealso cref= RouteAddressCapabilities</seealso>
	internal sealed class RouteAddressCapabilitiesImpl : AddressCapabilitiesImpl, RouteAddressCapabilities
	{
	    private readonly RouteAddressImpl RouteAddress;


	    internal RouteAddressCapabilitiesImpl(RouteAddressImpl route_address)
	    {
		this.RouteAddress = route_address;
	    }

	    /// <summary>
	    /// Indicates if this RouteAddress can route calls at all.
	    /// If this method returns false, it means that this Address is not 
	    /// a real route point. If it returns true, this Address can 
	    /// be made a route-point by setting RouteCallback.
	    /// <p>
	    /// The Calranex Provider always supports this method.
	    /// 
	    /// </summary>
	    /// <returns> indication if this Address can route calls </returns>
	    /// <seealso cref= RouteAddressCapabilities#canRouteCalls </seealso>
	    public bool canRouteCalls()
	    {
		// This always returns true, so every RouteAddress shown here reports that it can take a
		// RouteCallback.
		return true;
	    }
	}
}
