/*
 * Holds one list item and its previous and next links. The two-argument constructor leaves both
 * links null; LinkedList uses it for its sentinels and links them itself.
 */
using System.Runtime.CompilerServices;

using java.lang;

namespace com.calranex.cti.util {
    internal sealed class LinkedListNode: Object {
        internal object item;
        internal LinkedListNode next;
        internal LinkedListNode previous;
        private readonly LinkedList list;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LinkedListNode(LinkedList owner, object value, LinkedListNode prev, LinkedListNode following) {
            list = owner;
            item = value;
            previous = prev;
            next = following;
        } 

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LinkedListNode(LinkedList owner, object value) : this(owner, value, null, null) {}
    }
}
