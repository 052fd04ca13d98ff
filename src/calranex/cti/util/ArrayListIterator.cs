/*
 * Walks a library ArrayList with a single cursor and exposes it both as the library's own Iterator
 * and as a java.util.Enumeration. The mutable index field is the only state. isValid bounds it
 * against the list, and get, hasMoreElements, nextElement and insert all depend on that check.
 * Callers either read with get and move with advance, or use hasMoreElements and nextElement,
 * which combine both steps.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.calranex.cti.util
{
    using com.calranex.cti.util;
    using java.lang;
    using java.util;
    
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {"com.calranex.cti.util.Iterator"})]
    [global::IKVM.Attributes.SourceFileAttribute(@"CTQF")]
    internal sealed class ArrayListIterator : global::java.lang.Object, global::com.calranex.cti.util.Iterator, global::java.util.Enumeration
    {
        
        // Cursor position into the list, where -1 counts as not positioned.
        internal int index;
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::com.calranex.cti.util.ArrayList list;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isValid()
        {
            // Valid only when index is not -1 and is below ArrayList.Z(list); with Z giving 3,
            // index 2 is valid and 3 is not.
            return this.index == -1 || this.index >= 0 + global::com.calranex.cti.util.ArrayList.Z(this.list) ? false : true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {"java.util.NoSuchElementException"})]
        public object get()
        {
            if (!this.isValid())
            {
                throw new global::java.util.NoSuchElementException();
            }
            // Reads through ArrayList.I at the cursor without moving it, so repeated calls return
            // the same element.
            return global::com.calranex.cti.util.ArrayList.I(this.list)[this.index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ArrayListIterator(global::com.calranex.cti.util.ArrayList a)
        {
            this.list = a;
            this.index = 0;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ArrayListIterator(global::com.calranex.cti.util.ArrayList a, int b)
        {
            // Starts at a caller-chosen position, and no range check happens until a read.
            this.list = a;
            this.index = b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasMoreElements()
        {
            return this.isValid();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {"java.util.NoSuchElementException"})]
        public object nextElement()
        {
            // Reads before stepping, so from index 0 it returns element 0 and leaves index at 1;
            // an invalid position throws before index changes.
            object current = this.get();
            this.index = this.index + 1;
            return current;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {"java.util.NoSuchElementException"})]
        public void advance()
        {
            // Only the upper bound is checked, so the cursor can land exactly on Z(list), where
            // isValid turns false and hasMoreElements ends the walk.
            if (this.index < 0 + global::com.calranex.cti.util.ArrayList.Z(this.list))
            {
                this.index = this.index + 1;
            }
            else
            {
                string msg = "ArrayListIterator";
                throw new global::java.util.NoSuchElementException(msg);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void insert(object a)
        {
            if (!this.isValid())
            {
                throw new global::java.util.NoSuchElementException();
            }
            // index is left unchanged, so a following get reads whatever now sits at that
            // position.
            this.list.insertElementAt(a, this.index);
        }
        
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {"java.util.NoSuchElementException"})]
        public void remove()
        {
        }
    }
}
