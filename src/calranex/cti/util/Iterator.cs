/*
 * Declares an iterator that extends java.util.Enumeration with get, advance, isValid, insert and
 * remove. Attributes mark get, advance and remove as throwing java.util.NoSuchElementException.
 */
#nullable enable
namespace com.calranex.cti.util {
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.util.Enumeration" })]
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface Iterator : global::java.util.Enumeration {
        [global::IKVM.Attributes.Throws(new string[] { "java.util.NoSuchElementException" })]
        object get();
        [global::IKVM.Attributes.Throws(new string[] { "java.util.NoSuchElementException" })]
        void advance();
        bool isValid();
        void insert(object obj);
        [global::IKVM.Attributes.Throws(new string[] { "java.util.NoSuchElementException" })]
        void remove();
    }
}
