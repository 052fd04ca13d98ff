/*
 * Represents the connected event for one connection; the constructor forwards the name
 * "ConnConnectedEv" with the connection, cause, state and meta code to ConnEvImpl.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnConnectedEv" })]
[SourceFile("ConnConnectedEvImpl.cs")]
public sealed class ConnConnectedEvImpl : ConnEvImpl, ConnConnectedEv
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnConnectedEvImpl(Connection connection, int cause, int state, int metaCode)
		: base("ConnConnectedEv", connection, cause, state, metaCode)
	{
	}

	// Returns the constant 105 for every instance.
	public sealed override int getID()
	{
		return 105;
	}
}
