/*
 * Answers which operations a connection allows. Each check requires an IntraProviderAddress, then,
 * if a connection is held, defers to a check on it; otherwise the address test alone decides.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony.callcontrol.capabilities;
using javax.telephony.capabilities;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[]
{
	"javax.telephony.capabilities.ConnectionCapabilities", "javax.telephony.callcontrol.capabilities.CallControlConnectionCapabilities"
})]
[SourceFile("ConnectionCapabilitiesImpl.cs")]
public sealed class ConnectionCapabilitiesImpl : Object, ConnectionCapabilities, CallControlConnectionCapabilities
{
	// Null when built with the parameterless constructor.
	internal ConnectionImpl connImpl;

	// Read once from the connection at construction and cast to AddressImpl, which throws for any
	// other address type.
	internal AddressImpl addrImpl;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnectionCapabilitiesImpl(ConnectionImpl connImpl)
	{
		this.connImpl = connImpl;
		addrImpl = (AddressImpl)connImpl.getAddress();
	}

	// Leaves both fields null, so every check returns false because a null reference is never an
	// IntraProviderAddress.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnectionCapabilitiesImpl()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool canDisconnect()
	{
		// A non-IntraProviderAddress gives false without calling the connection.
		return addrImpl is IntraProviderAddress && (connImpl == null || connImpl.canDisconnect());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool canRedirect()
	{
		return addrImpl is IntraProviderAddress && (connImpl == null || connImpl.canRedirect());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool canAddToAddress()
	{
		return addrImpl is IntraProviderAddress && (connImpl == null || connImpl.canAddToAddress());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool canAccept()
	{
		return addrImpl is IntraProviderAddress && (connImpl == null || connImpl.canAccept());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool canReject()
	{
		return addrImpl is IntraProviderAddress && (connImpl == null || connImpl.canAccept());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool canPark()
	{
		return addrImpl is IntraProviderAddress && (connImpl == null || connImpl.canPark());
	}
}
