namespace com.calranex.jtapi.extensions
{
	using Implements = IKVM.Attributes.ImplementsAttribute;

	using CallControlConnection = javax.telephony.callcontrol.CallControlConnection;

	[Implements(new string[]{"com.calranex.jtapi.extensions.CalranexConnection"})]
	public interface CalranexHuntConnection : CalranexConnection, CallControlConnection
	{
		// Returns the agent connections as an array, typed as CalranexConnection.
		CalranexConnection[] getAgentConnections();
	}

}
