/*
 * Holds an optional byte array used as an OAEP parameter source, and accepts no instantiation
 * parameters. The bytes are copied when stored, when returned and when the object is cloned, so no
 * array is shared with callers or between copies. Until setOAEPParameters receives usable input,
 * getOAEPParameters returns null.
 */
namespace com.evreren.jsafe {

[global::System.Serializable]
[IKVM.Attributes.ImplementsAttribute(new string[] {
        "com.evreren.jsafe.JA_OAEPParameterSource",
        "java.lang.Cloneable",
        "java.io.Serializable"})]
internal sealed class JA_SpecifiedParams : global::java.lang.Object, global::com.evreren.jsafe.JA_OAEPParameterSource, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface {
    
    // Stays null until setOAEPParameters gets a non-null source with a positive length.
    private byte[] @params;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(13)]
    internal JA_SpecifiedParams() : 
            base() {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.evreren.jsafe.JSAFE_InvalidParameterException"})]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 165, 103, 144})]
    public void setInstantiationParameters(int[] parameters) {
        // A null array and an empty array both count as no parameters: new int[0] passes, while
        // new int[]{1} throws.
        if (((parameters != null) 
                    && ((parameters.Length != 0)))) {
            global::System.String message = "Incorrect number of parameters: expected none.";
            throw new global::com.evreren.jsafe.JSAFE_InvalidParameterException(message);
        }
    }
    
    [IKVM.Attributes.LineNumberTableAttribute(31)]
    public int[] getInstantiationParameters() {
        // A fresh empty array on each call, matching the zero parameters the setter accepts.
        return new int[0];
    }
    
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 180, 103, 97, 108, 113})]
    public void setOAEPParameters(byte[] source, int offset, int length) {
        // A null source or a length of zero or less returns early and keeps any bytes stored
        // earlier instead of clearing them.
        if (((source == null) 
                    || ((length <= 0)))) {
            return;
        }
        // With a 10-byte source, offset 2 and length 3, bytes 2 to 4 are stored, and later edits
        // to the source do not reach them.
        @params = new byte[length];
        global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((global::System.Array)(source), offset, (global::System.Array)(@params), 0, length);
    }
    
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 189, 104, 113})]
    public byte[] getOAEPParameters() {
        if ((@params != null)) {
            // Returns a copy, so changes to the returned array cannot alter the stored bytes.
            return ((byte[])(@params.Clone()));
        }
        return null;
    }
    
    public global::System.String getAlgorithm() {
        return "SpecifiedParams";
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.lang.CloneNotSupportedException"})]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            72, 166, 104, 150})]
    public object clone() {
        // The new instance gets its own array, so the original and the clone never share bytes.
        global::com.evreren.jsafe.JA_SpecifiedParams copy = new global::com.evreren.jsafe.JA_SpecifiedParams();
        if ((@params != null)) {
            copy.@params = ((byte[])(@params.Clone()));
        }
        return copy;
    }
}
}
