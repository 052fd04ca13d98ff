namespace com.calranex.services.CAPFClient.client.implementation
{
	/// <summary>What the receive thread hands the session's messages to; the event thread then hands them on from the queue.</summary>
	public interface MessageHandler
	{
		void sessionStarted(object sessionKey);
		void handleMessage(object sessionKey, com.calranex.services.CAPFClient.protocol.CAPFMessage message);
		void sessionEnded(object sessionKey);
	}
}
