using System.Reflection;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.protocol
{
	/// <summary>
	/// Writes messages as frames: the frame length (4 bytes, counting what follows), the message
	/// ID (4 bytes), then the fields. An int is 4 bytes big-endian (cti.util.Endian, unswapped), a
	/// boolean 1 byte; a string is its UTF-8 byte count then the bytes, and an array its length
	/// then the items, both with -1 for null; a structure is a byte 1 then its fields, or a byte 0
	/// for null.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class MessageOutputStream : java.io.FilterOutputStream
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MessageOutputStream(java.io.OutputStream os)
			: base(os)
		{
		}

		/// <exception cref="java.io.IOException"></exception>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void write(Message message)
		{
			java.io.ByteArrayOutputStream body = new java.io.ByteArrayOutputStream();
			writeInt(body, message.getMessageID());
			writeFields(body, message);
			byte[] bytes = body.toByteArray();
			byte[] length = new byte[4];
			global::com.calranex.cti.util.Endian.toUnswappedArray(bytes.Length, length, 0);
			@out.write(length, 0, 4);
			@out.write(bytes, 0, bytes.Length);
		}

		private static void writeInt(java.io.OutputStream os, int i)
		{
			byte[] bytes = new byte[4];
			global::com.calranex.cti.util.Endian.toUnswappedArray(i, bytes, 0);
			os.write(bytes, 0, 4);
		}

		private static void writeFields(java.io.OutputStream os, object obj)
		{
			FieldInfo[] fields = Message.getFields(obj.GetType());
			for (int i = 0; i < fields.Length; i++)
			{
				writeValue(os, fields[i].FieldType, fields[i].GetValue(obj));
			}
		}

		private static void writeValue(java.io.OutputStream os, System.Type type, object value)
		{
			if (type == typeof(int))
			{
				writeInt(os, (int)value);
			}
			else if (type == typeof(bool))
			{
				os.write(((bool)value) ? 1 : 0);
			}
			else if (type == typeof(string))
			{
				if (value == null)
				{
					writeInt(os, -1);
					return;
				}
				byte[] bytes = java.lang.String.instancehelper_getBytes((string)value);
				writeInt(os, bytes.Length);
				os.write(bytes, 0, bytes.Length);
			}
			else if (type == typeof(byte[]))
			{
				byte[] bytes = (byte[])value;
				writeInt(os, bytes == null ? -1 : bytes.Length);
				if (bytes != null)
				{
					os.write(bytes, 0, bytes.Length);
				}
			}
			else if (type.IsArray)
			{
				System.Array array = (System.Array)value;
				writeInt(os, array == null ? -1 : array.Length);
				for (int i = 0; array != null && i < array.Length; i++)
				{
					writeValue(os, type.GetElementType(), array.GetValue(i));
				}
			}
			else if (type.Namespace == typeof(Message).Namespace)
			{
				os.write(value == null ? 0 : 1);
				if (value != null)
				{
					writeFields(os, value);
				}
			}
			else
			{
				throw new java.io.IOException(new java.lang.StringBuffer().append("no wire form for ").append(type.FullName).toString());
			}
		}
	}
}
