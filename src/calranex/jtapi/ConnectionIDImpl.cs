/*
 * Identifies a connection by wrapping either a client call ID or an external ID, keeping the live
 * ConnectionImpl it belongs to; equality follows the wrapped ID, not the numbers given to
 * UniqueID.
 */
using System.Runtime.CompilerServices;
using com.calranex.jtapi.extensions;
using IKVM.Attributes;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "com.calranex.jtapi.extensions.CalranexConnectionID" })]
[SourceFile("ConnectionIDImpl.cs")]
public class ConnectionIDImpl : UniqueID, CalranexConnectionID, CalranexObjectContainer
{
	internal object javaObj;

	internal ConnectionImpl connImpl;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnectionIDImpl(com.calranex.cti.client.CCNCallID id, ConnectionImpl conn)
		: base(id.callLegID, id.callManagerID)
	{
		javaObj = id;
		connImpl = conn;
	}

	// External IDs pass 0 and 0 to UniqueID, so they are told apart only through javaObj in
	// equals.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnectionIDImpl(ExternalConnID id, ConnectionImpl conn)
		: base(0, 0)
	{
		javaObj = id;
		connImpl = conn;
	}

	// Rebinds this ID to another connection without changing its identity.
	internal void resetConnectionImpl(ConnectionImpl Impl)
	{
		connImpl = Impl;
	}

	public CalranexConnection getConnection()
	{
		return connImpl;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override bool equals(object obj)
	{
		return obj is ConnectionIDImpl other && Object.instancehelper_equals(javaObj, other.javaObj);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public sealed override int hashCode()
	{
		return intValue();
	}
}
