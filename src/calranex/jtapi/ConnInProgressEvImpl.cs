/*
 * Represents the in-progress event for one connection, built through ConnEvImpl with the name
 * "ConnInProgressEv" in its description.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnInProgressEv" })]
[SourceFile("ConnInProgressEvImpl.cs")]
public sealed class ConnInProgressEvImpl : ConnEvImpl, ConnInProgressEv
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnInProgressEvImpl(Connection connection, int cause, int state, int metaCode)
		: base("ConnInProgressEv", connection, cause, state, metaCode)
	{
	}

	// Returns the fixed identifier 109 for every instance.
	public sealed override int getID()
	{
		return 109;
	}
}
