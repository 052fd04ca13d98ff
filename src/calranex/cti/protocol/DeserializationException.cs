/*
 * Describes a read failure as an IOException whose message names the object being deserialized
 * and, optionally, the field, a hex offset and a reason. A caller can attach a copy of the
 * offending bytes with setAssociatedBytes, and toString then appends those bytes as a hex dump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;

using IKVM.Runtime;

namespace com.calranex.cti.protocol
{
	[IKVM.Attributes.SourceFile("CTQF")]
	[System.Serializable]
	public class DeserializationException : java.io.IOException
	{
		internal byte[] associatedBytes;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeserializationException(string str):base(str)
		{
		}
		
		/// <summary>
		/// The offset is written in hex with no prefix, so offset 26 appears as "at offset 1a".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeserializationException(object obj, java.lang.reflect.Field field, int offset, string str):base(new java.lang.StringBuffer().append("Couldn't deserialize ").append(obj).append(" because of an error with field ").append(field).append(" at offset ").append(java.lang.Integer.toHexString(offset)).append(": ").append(str).toString())
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeserializationException(object obj, string str):base(new java.lang.StringBuffer().append("Couldn't deserialize ").append(obj).append(": ").append(str).toString())
		{
		}
		
		internal void setAssociatedBytes(byte[] bytes, int length)
		{
			// Only the first length bytes are copied, so the dump shows just the part the caller
			// marks and later changes to the caller's buffer do not alter it.
			associatedBytes = new byte[length];
			IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(bytes, 0, associatedBytes, 0, length);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{

			// With no bytes attached, the text is the plain message.
			if (associatedBytes == null) return base.toString();
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append(base.toString());
			buffer.append("\nAssociated Bytes:");
			for (int i = 0; i < associatedBytes.Length; i++)
			{
				// Every 16th byte starts a new line and every 4th a new space-separated group, so
				// bytes 0, 16 and 32 each begin a line.
				if (i % 16 == 0)
					buffer.append('\n');
				if (i % 4 == 0)
					buffer.append(' ');
				char[] hexDigits = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
				// Each byte is split into two 4-bit halves, so 0xC3 gives high 12 and low 3 and
				// prints "C3".
				int high = associatedBytes[i] >> 4 & 0xf;
				int low = associatedBytes[i] & 0xf;
				buffer.append(hexDigits[high]);
				buffer.append(hexDigits[low]);
				buffer.append(' ');
			}
			
			buffer.append('\n');
			return buffer.toString();
		}
		
		/// <summary>
		/// Used by .NET serialization to rebuild the exception from stored data.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected DeserializationException(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
	}
}
