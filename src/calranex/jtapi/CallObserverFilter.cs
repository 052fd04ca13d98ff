/*
 * A sealed class with no members and only an internal constructor, so other assemblies cannot
 * create instances of it.
 */
using System;
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.SourceFileAttribute("CallObserverFilter.java")]
    public sealed class CallObserverFilter : java.lang.Object
    {
        internal CallObserverFilter()
        {
            throw null;
        }
    }
}
