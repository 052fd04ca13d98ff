/*
 * Represents the disconnected event for one connection, built through ConnEvImpl with the name
 * "ConnDisconnectedEv" and identified by a fixed number.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnDisconnectedEv" })]
[SourceFile("ConnDisconnectedEvImpl.cs")]
public sealed class ConnDisconnectedEvImpl : ConnEvImpl, ConnDisconnectedEv
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnDisconnectedEvImpl(Connection connection, int cause, int state, int metaCode)
		: base("ConnDisconnectedEv", connection, cause, state, metaCode)
	{
	}

	// Returns 107 for every instance, and the sealed override cannot be replaced.
	public sealed override int getID()
	{
		return 107;
	}
}
