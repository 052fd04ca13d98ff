/*
 * Implements a doubly linked list of non-null objects held between two fixed sentinel nodes, so
 * linking and unlinking never check for the ends. Items are appended with addElement and reached
 * through LinkedListIterator. The iterator calls the internal static helpers to insert or unlink
 * nodes, and these helpers keep count in step with the links. An empty list is a head sentinel
 * pointing straight at the tail sentinel.
 */
using System.Runtime.CompilerServices;

using java.lang;

namespace com.calranex.cti.util {
    public sealed class LinkedList: Object {
        internal static LinkedListNode getHead(LinkedList list) {
            return list.headNode;
        }

        internal static LinkedListNode getTail(LinkedList list) {
            return list.tailNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void insertAfter(LinkedList list, object item, LinkedListNode node) {
            list.addAfter(item, node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void removeNode(LinkedList list, LinkedListNode node) {
            list.unlink(node);
        }

        /// <summary>
        /// Must not be given a sentinel, since head has no previous and tail no next; the iterator
        /// checks isValid before calling.
        /// </summary>
        private void unlink(LinkedListNode node) {
            node.previous.next = node.next;
            node.next.previous = node.previous;
            count--;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addAfter(object item, LinkedListNode node) {
            // The new node links to both neighbours before they are pointed back at it.
            LinkedListNode added = new LinkedListNode(this, item, node, node.next);
            node.next = added;
            added.next.previous = added;
            count++;
        }

        // Returns an iterator pointing at the first item in the list
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Iterator head() {
            // On an empty list this starts at the tail sentinel, so the iterator is invalid at
            // once.
            return new LinkedListIterator(this, headNode.next);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedList() {
            count = 0; 
            headNode = new LinkedListNode(this, null);
            tailNode = new LinkedListNode(this, null);
            headNode.next = tailNode;
            tailNode.previous = headNode;
        } 

        // Adds an item to the tail of the queue
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addElement(object obj) {
            // Null items are ignored, so every stored item is non-null.
            if (obj != null)
                addAfter(obj, tailNode.previous);
        } 

        // Returns an iterator pointing at the last item in the list
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Iterator tail() {
            // On an empty list this is the head sentinel, which also gives an invalid iterator.
            return new LinkedListIterator(this, tailNode.previous);
        }

        // Returns an iterator pointing at the first item equal to the value
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Iterator find(object obj) {
            // Stops at the first equal item or at the tail sentinel; a not-found result is an
            // invalid iterator, so callers must check isValid before get.
            Iterator iterator = head();
            while (iterator.isValid() && iterator.get() != null &&
                   !java.lang.Object.instancehelper_equals(iterator.get(), obj))
                iterator.advance();

            return iterator;
        } 

        // Returns the first object in the list
        public object firstElement() {
            // On an empty list this reads the tail sentinel's item, null.
            return headNode.next.item;
        } 

        // Returns the number of items in the queue
        public int size() {
            return count;
        } 

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining
            )]
        public bool isEmpty() {
            // Tests the links rather than count.
            return headNode.next == tailNode;
        }
        private readonly LinkedListNode headNode;
        private readonly LinkedListNode tailNode;
        private int count;
    }
}
