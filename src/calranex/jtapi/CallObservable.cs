/*
 * Declares one method, getProvider, returning a javax.telephony.Provider.
 */
#nullable enable
namespace com.calranex.jtapi {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface CallObservable {
        global::javax.telephony.Provider getProvider();
    }
}
