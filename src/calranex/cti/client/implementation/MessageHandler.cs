/*
 * Declares three callbacks: one when a session starts, one for each protocol Message, and one when
 * a session ends. Each receives an object session key.
 */
#nullable enable
namespace com.calranex.cti.client.implementation {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface MessageHandler {
        void sessionStarted(object sessionKey);
        void handleMessage(object sessionKey, global::com.calranex.cti.protocol.Message m);
        void sessionEnded(object sessionKey);
    }
}
