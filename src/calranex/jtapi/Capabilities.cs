/*
 * Abstract base that records a single flag at construction, and subclasses inherit its reader
 * isObservable. The flag has no setter, so it keeps its constructor value for the life of the
 * object.
 */
using System;
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.SourceFileAttribute("Capabilities.java")]
    public abstract class Capabilities : java.lang.Object
    {
        /// <summary>
        /// Set only by the constructor and read by isObservable.
        /// </summary>
        internal bool observable;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Capabilities(bool observable)
        {
            this.observable = observable;
        }

        public bool isObservable()
        {
            return this.observable;
        }
    }
}
