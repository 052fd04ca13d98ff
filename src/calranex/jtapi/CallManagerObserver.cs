/*
 * Declares two dispatchEvents overloads taking a JtapiCallEventSet. The second takes an extra
 * object argument.
 */
#nullable enable
namespace com.calranex.jtapi {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface CallManagerObserver {
        void dispatchEvents(global::com.calranex.jtapi.JtapiCallEventSet jces);
        void dispatchEvents(global::com.calranex.jtapi.JtapiCallEventSet jces, object obj);
    }
}
