/*
 * Holds an ASN.1 BOOLEAN, keeping the given or decoded value in a bool next to its single content
 * byte.
 */
namespace com.evreren.asn1
{
    public partial class BooleanContainer : ASN1Container
    {
        public bool value;

        protected internal override int berDecodeData(ASN1Template asnt, int i1, byte[] buffer, int i, int j, bool flag)
        {
            bool flag1 = true;
            int k = flag ? 1 : 0;
            // When createBuffer is set, clearSensitiveData runs before new content is read.
            if (createBuffer == flag1)
            {
                clearSensitiveData();
            }
            int l = base.berDecodeData(asnt, i1, buffer, i, j, k != 0);
            // If the base decoder set CANNOT_CONTINUE, the value is left unchecked and unchanged.
            if ((state & CANNOT_CONTINUE) != 0)
            {
                return l;
            }
            // A BOOLEAN has exactly one content byte, and any other length raises ASN_Exception.
            if (dataLen != 1)
            {
                string s = "Invalid length for BOOLEAN.";
                throw new ASN_Exception(s);
            }
            if (!dataPresent)
            {
                return l;
            }
            
            // Any nonzero byte decodes as true, not only FF.
            if (((sbyte) data[dataOffset]) == 0)
            {
                value = false;
            }
            else
            {
                value = true;
            }
            return l;
        }

        /// <summary>
        /// A present value is encoded as FF for true and 00 for false.
        /// </summary>
        public BooleanContainer(int special, bool present, int optionTag, bool value) : base(special, present, optionTag, ASN1.BOOLEAN)
        {
            this.value = value;
            if (present)
            {
                addData(new byte[] { (byte)(value ? 255 : 0) }, 0, 1, true, true);
            }
        }

        public override bool sameType(ASN1Container container)
        {
            if (((object) container) is BooleanContainer)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override ASN1Container getBlankCopy()
        {
            // The copy is built as present with the value true.
            return new BooleanContainer(special, true, optionTag, true);
        }
    }
}
