/*
 * Represents the unknown event for one connection, built through ConnEvImpl with the name
 * "ConnUnknownEv".
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnUnknownEv" })]
[SourceFile("ConnUnknownEvImpl.cs")]
public sealed class ConnUnknownEvImpl : ConnEvImpl, ConnUnknownEv
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnUnknownEvImpl(Connection connection, int cause, int state, int metaCode)
		: base("ConnUnknownEv", connection, cause, state, metaCode)
	{
	}

	// Returns the fixed identifier 110, and the sealed override cannot be replaced.
	public sealed override int getID()
	{
		return 110;
	}
}
