using com.calranex.cti.client;
using com.calranex.jtapi.extensions;

namespace com.calranex.jtapi {
    /// <summary>
    /// Identity comes from the wrapped global ID alone: equals compares globalCallID, so two
    /// instances for the same ID are equal whatever call they hold.
    /// </summary>
    public class CallIDImpl : UniqueID, CalranexCallID, CalranexObjectContainer {
        internal CCNGlobalCallID globalCallID;
        internal CalranexCall call;
        /// <summary>
        /// ccngcid is dereferenced here, so it must not be null, and its callID and callManagerID
        /// seed the base.
        /// </summary>
        public CallIDImpl(CCNGlobalCallID ccngcid, CalranexCall cc) : base(ccngcid.callID, ccngcid.callManagerID) {
            this.globalCallID = ccngcid;
            this.call = cc;
        }

        public CalranexCall getCall() {
            return this.call;
        }

        public sealed override bool equals(object obj) {
            return obj != null && obj is CallIDImpl && this.globalCallID.equals(((CallIDImpl) obj).globalCallID);
        }

        /// <summary>
        /// The hash comes from the base UniqueID value set in the constructor.
        /// </summary>
        public sealed override int hashCode() {
            return intValue();
        }

        public int getCallManagerID() {
            return this.globalCallID.callManagerID;
        }

        public int getGlobalCallID() {
            return this.globalCallID.callID;
        }
    }
}
