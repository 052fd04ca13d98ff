using System;

namespace com.calranex.cti.util
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ArrayList : global::java.lang.Object
	{
		
		/// <summary>
		/// Backing store whose length is the capacity; only ensureCapacity replaces it, and it
		/// never shrinks.
		/// </summary>
		private object[] elementData;

		/// <summary>
		/// Number of live elements, from 0 up to elementData.Length; indexes at or above it are not
		/// part of the list.
		/// </summary>
		private int elementCount;

		/// <summary>
		/// Growth step for ensureCapacity: zero or negative means double the capacity, and a
		/// positive value adds that many slots. Only the two-argument constructor sets it.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int capacityIncrement;

		/// <summary>
		/// Hands out the backing array itself, not a copy, so callers can see the slots past the
		/// count and must bound their reads with Z.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static object[] I(global::com.calranex.cti.util.ArrayList list)
		{
			return list.elementData;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static int Z(global::com.calranex.cti.util.ArrayList list)
		{
			return list.elementCount;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void insertElementAt(object obj, int i)
		{
			// Inserting at an index equal to elementCount appends, so the highest legal index is
			// the current count. For example, with 3 elements, inserting at 1 moves the elements
			// at 1 and 2 up to 2 and 3, then stores obj at 1; inserting at 4 throws.
			int newCount = elementCount + 1;
			if (i >= newCount)
			{
				string message = new global::java.lang.StringBuffer().append(i).append(" > ").append(elementCount).toString();
				throw new global::java.lang.ArrayIndexOutOfBoundsException(message);
			}
			// Growing first gives the shift below a free slot at index elementCount.
			if (newCount > elementData.Length)
			{
				ensureCapacity(newCount);
			}
			global::IKVM.Runtime.ByteCodeHelper.arraycopy(elementData, i, elementData, i + 1, elementCount - i);
			elementData[i] = obj;
			elementCount++;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ArrayList(int i1, int i2)
		{
			// i1 is the initial capacity and i2 the growth step; neither is checked.
			elementData = new object[i1];
			capacityIncrement = i2;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ArrayList(int i) : this(i, 0)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.calranex.cti.util.Iterator head()
		{
			return new global::com.calranex.cti.util.ArrayListIterator(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int indexOf(object obj, int i)
		{
			// Linear scan from i to the last live element using equals, returning the first match
			// or -1; a start at or past the count returns -1 at once.
			int index = i;
			while (true)
			{
				if (index >= elementCount)
				{
					break;
				}
				if (global::java.lang.Object.instancehelper_equals(obj, elementData[index]))
				{
					return index;
				}
				index++;
			}
			return -1;
		}

		private void ensureCapacity(int minCapacity)
		{
			int oldCapacity = elementData.Length;
			object[] oldData = elementData;
			int newCapacity;
			if ((capacityIncrement <= 0))
			{
				// Doubling a capacity of 0 still gives 0, which the minimum check below corrects,
				// so a list built with capacity 0 grows to 1 on its first add.
				newCapacity = oldCapacity * 2;
			}
			else
			{
				newCapacity = oldCapacity + capacityIncrement;
			}
			// Example: capacity 10 with step 0 becomes 20, and with step 5 becomes 15; either is
			// raised to minCapacity if still too small.
			if (newCapacity < minCapacity)
			{
				newCapacity = minCapacity;
			}
			elementData = new object[newCapacity];
			// Only the live elements are copied, so the new slots past them start as null.
			global::IKVM.Runtime.ByteCodeHelper.arraycopy(oldData, 0, elementData, 0, elementCount);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int indexOf(object obj)
		{
			return indexOf(obj, 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void removeElementAt(int i)
		{
			if (i >= elementCount)
			{
				string message = new global::java.lang.StringBuffer().append(i).append(" >= ").append(elementCount).toString();
				throw new global::java.lang.ArrayIndexOutOfBoundsException(message);
			}
			else if (i < 0)
			{
				throw new global::java.lang.ArrayIndexOutOfBoundsException(i);
			}
			// Count of elements after i that shift down one place; with 4 elements, removing index
			// 1 moves 2, and removing the last moves none.
			int moved = elementCount - i - 1;
			if (moved > 0)
			{
				global::IKVM.Runtime.ByteCodeHelper.arraycopy(elementData, i + 1, elementData, i, moved);
			}
			elementCount--;
			// Clearing the vacated last slot stops the array from still referring to the removed
			// element.
			elementData[elementCount] = null;
		}

		public int size()
		{
			return elementCount;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.calranex.cti.util.Iterator elements()
		{
			return head();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ArrayList() : this(10)
		{
		}

		/// <summary>A list of the elements that enumeration gives, in its order.</summary>
		public ArrayList(global::java.util.Enumeration enumeration) : this(10)
		{
			while (enumeration.hasMoreElements())
			{
				addElement(enumeration.nextElement());
			}
		}

		/// <summary>A list of the array's elements, in its order.</summary>
		public ArrayList(object[] objarr) : this(10)
		{
			for (int i = 0; i < objarr.Length; i++)
			{
				addElement(objarr[i]);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void addElement(object obj)
		{
			int newCount = elementCount + 1;
			if (newCount > elementData.Length)
			{
				ensureCapacity(newCount);
			}
			int index = elementCount;
			elementData[index] = obj;
			elementCount = index + 1;
		}

		/// <summary>Appends every element of list, in its order.</summary>
		public void add(global::com.calranex.cti.util.ArrayList list)
		{
			for (int i = 0; i < list.elementCount; i++)
			{
				addElement(list.elementData[i]);
			}
		}

		/// <summary>Appends each element of enumeration that the list doesn't hold yet.</summary>
		public void addConditionally(global::java.util.Enumeration enumeration)
		{
			while (enumeration.hasMoreElements())
			{
				object obj = enumeration.nextElement();
				// contains scans the whole list each time, so each element offered costs time in
				// proportion to the list size. A value repeated within the enumeration is added
				// only once, since its first copy is already in the list.
				if (!contains(obj))
				{
					addElement(obj);
				}
			}
		}

		public void copyInto(object[] objarr)
		{
			// Copies backwards from the last live element to index 0; objarr must have at least
			// size() slots, and anything past them is left untouched.
			int index = elementCount;
			while (((index--) > 0))
			{
				objarr[index] = elementData[index];
			}
		}

		public bool isEmpty()
		{
			return elementCount == 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool contains(object obj)
		{
			return (indexOf(obj, 0) >= 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool removeElement(object obj)
		{
			int index = indexOf(obj);
			if ((index >= 0))
			{
				removeElementAt(index);
				return true;
			}
			return false;
		}

		public void removeAllElements()
		{
			int index = 0;
			while (true)
			{
				if (index >= elementCount)
				{
					break;
				}
				// Nulls each live slot so the array drops its references; the capacity stays the
				// same.
				elementData[index] = null;
				index++;
			}
			elementCount = 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// Formats as [a, b, c] using each element's toString, with ", " only between elements;
			// an empty list gives [] because last is -1 and the loop never runs.
			int last = size() - 1;
			global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
			global::java.util.Enumeration enumeration = elements();
			buffer.append("[");
			int index = 0;
			while (true)
			{
				if ((index > last))
				{
					break;
				}
				string text = global::java.lang.Object.instancehelper_toString(enumeration.nextElement());
				buffer.append(text);
				if ((index < last))
				{
					buffer.append(", ");
				}
				index++;
			}
			buffer.append("]");
			return buffer.toString();
		}

		public object firstElement()
		{
			// Reads slot 0 without checking the count; with no elements that slot holds null when
			// the capacity is above zero.
			return elementData[0];
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.calranex.cti.util.Iterator find(object obj)
		{
			// The iterator's start comes from indexOf, which is -1 when obj is not in the list.
			return new global::com.calranex.cti.util.ArrayListIterator(this, indexOf(obj));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public static void main(string[] strarr)
		{
			// Small demonstration that builds a two-element list, prints each element through an
			// iterator from head, then prints a newline string.
			global::com.calranex.cti.util.ArrayList list = new global::com.calranex.cti.util.ArrayList();
			list.addElement("Hello");
			list.addElement("World");
			global::com.calranex.cti.util.Iterator iterator = list.head();
			while (true)
			{
				if (!(iterator.hasMoreElements()))
				{
					break;
				}
				global::java.lang.System.@out.println(iterator.nextElement());
			}
			global::java.lang.System.@out.println("\n");
		}
	}
}
