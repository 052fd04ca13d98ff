/*
 * Declares one callback, callClosed, which is handed the Call it concerns.
 */
#nullable enable
namespace com.calranex.cti.client.implementation {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface CallOwner {
        void callClosed(Call c);
    }
}
