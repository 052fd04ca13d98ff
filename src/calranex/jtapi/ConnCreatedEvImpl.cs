/*
 * Represents the created event for a connection and, unlike its sibling event classes, stays open
 * to subclassing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnCreatedEv" })]
[SourceFile("ConnCreatedEvImpl.cs")]
public class ConnCreatedEvImpl : ConnEvImpl, ConnCreatedEv
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnCreatedEvImpl(Connection connection, int cause, int state, int metaCode)
		: base("ConnCreatedEv", connection, cause, state, metaCode)
	{
	}

	// Lets a subclass supply its own event name, which ConnEvImpl puts before the address in the
	// description.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnCreatedEvImpl(string className, Connection connection, int cause, int state, int metaCode)
		: base(className, connection, cause, state, metaCode)
	{
	}

	// Returns 106 unless a subclass overrides it.
	public override int getID()
	{
		return 106;
	}
}
