/*
 * Packs an id and a node number into one int used for hashing and equality, and keeps "id/node"
 * text for display.
 */
namespace com.calranex.jtapi {
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class UniqueID : ObjectContainerImpl {
        internal int value;
        internal string text;
        public int intValue() {
            return value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal UniqueID(int id, int node) {
            // The node takes the top 8 bits and the id its low 24 bits. For example, id 5 and node
            // 2 give 33554437 and the text "5/2".
            value = node << 24 | id & 16777215;
            text = new java.lang.StringBuffer().append(id).append("/").append(node).toString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode() {
            return intValue();
        }
        public override bool equals(object obj) {
            // Equality compares only the packed int, not the text.
            return value == ((UniqueID)obj).value;
        }
        public sealed override string toString() {
            return text;
        }
    }
}
