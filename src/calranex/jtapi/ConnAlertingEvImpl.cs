/*
 * Represents the alerting event for one connection, passing its fixed name and call data to
 * ConnEvImpl and reporting a constant event identifier.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnAlertingEv" })]
[SourceFile("ConnAlertingEvImpl.cs")]
public sealed class ConnAlertingEvImpl : ConnEvImpl, ConnAlertingEv
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnAlertingEvImpl(Connection connection, int cause, int state, int metaCode)
		: base("ConnAlertingEv", connection, cause, state, metaCode)
	{
	}

	// Always returns 104, whatever the cause or state.
	public sealed override int getID()
	{
		return 104;
	}
}
