/*
 * Represents the failed event for one connection, named "ConnFailedEv" in its description and
 * built through ConnEvImpl.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnFailedEv" })]
[SourceFile("ConnFailedEvImpl.cs")]
public sealed class ConnFailedEvImpl : ConnEvImpl, ConnFailedEv
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnFailedEvImpl(Connection connection, int cause, int state, int metaCode)
		: base("ConnFailedEv", connection, cause, state, metaCode)
	{
	}

	// Returns the fixed identifier 108, whatever cause was passed in.
	public sealed override int getID()
	{
		return 108;
	}
}
