/*
 * Walks a LinkedList node by node and serves both the advance/get style and the Enumeration style.
 * It holds the current node and treats either sentinel as an invalid end position. Insertion and
 * removal go through LinkedList's static helpers, so the list's count stays correct.
 */
using System.Runtime.CompilerServices;

using java.lang;
using java.util;

namespace com.calranex.cti.util {
	internal sealed class LinkedListIterator: Object, Iterator, Enumeration {
		// Internal handling
        
		internal LinkedListNode current;
		private readonly LinkedList list;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isValid()
		{
			// Nodes do not override equals, so this compares identity and is true only on real
			// item nodes between the sentinels.
			return !current.equals(LinkedList.getHead(list)) && !current.equals(LinkedList.getTail(list));
		}

		// Returns the item that the iterator is pointing to
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object get()
		{
			if (!isValid())
				throw new NoSuchElementException();
			return current.item;
		}

		// Increments an iterator
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void advance()
		{
			if (!isValid())
				throw new NoSuchElementException();
			current = current.next;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedListIterator(LinkedList owner, LinkedListNode node)
		{
			list = owner;
			current = node;
		}

		// Interface methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasMoreElements()
		{
			return isValid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object nextElement()
		{
			if (!isValid())
				throw new NoSuchElementException();
			object obj = get();
			advance();
			return obj;
		}

		// Inserts an item after the iterator's position
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void insert(object a)
		{
			// No validity check is made; the new item goes right after the current node.
			LinkedList.insertAfter(list, a, current);
		}

		// Removes the item at an iterator
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void remove()
		{
			if (!isValid())
				throw new NoSuchElementException();
			// After removal the iterator points at the following item, so a loop that removes
			// items must not also call advance.
			LinkedListNode following = current.next;
			LinkedList.removeNode(list, current);
			current = following;
		}
	}
}
