/*
 * Shared base for connection events: each constructor hands CallEvImpl a description built from
 * the event name and the connection's address, then keeps the connection for getConnection.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.telephony;
using javax.telephony.events;
using Object = java.lang.Object;
using StringBuffer = java.lang.StringBuffer;

namespace com.calranex.jtapi;

[Implements(new[] { "javax.telephony.events.ConnEv" })]
[SourceFile("ConnEvImpl.cs")]
public abstract class ConnEvImpl : CallEvImpl, ConnEv
{
	internal Connection connection;

	// The description is the name, a space and the address print string, so an alerting event
	// reads "ConnAlertingEv " followed by that string; a null connection or an address that is not
	// an AddressImpl throws before the base constructor runs.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnEvImpl(string className, Connection connection, int cause, int state, int metaCode)
		: base(new StringBuffer().append(className).append(" ").append(((AddressImpl)connection.getAddress()).toPrintString())
				.toString(),
			connection, cause, state, metaCode)
	{
		this.connection = connection;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ConnEvImpl(string className, Connection connection, int cause, int state, int metaCode, int prevState,
		int prevMetaCode)
		: base(new StringBuffer().append(className).append(" ").append(((AddressImpl)connection.getAddress()).toPrintString())
				.toString(),
			connection, cause, state, metaCode, prevState, prevMetaCode)
	{
		this.connection = connection;
	}

	public Connection getConnection()
	{
		return connection;
	}
}
