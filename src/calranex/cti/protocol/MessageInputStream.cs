/*
 * Reads one frame per readMessage call. It first reads the 4-byte length, then the whole body,
 * then turns the leading message ID into a class through Message.forMessageID. The fields are then
 * filled from the buffered frame. readFields, readValue and take share frame and offset, with take
 * bounds-checking every step against the frame length. readMessage is synchronized, so two readers
 * cannot interleave that shared state.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.protocol
{
	/// <summary>
	/// Reads the frames that MessageOutputStream writes. The end of the stream between two frames
	/// is an EOFException; a frame that ends early, or whose fields don't fill it exactly, is a
	/// DeserializationException; a frame with an unregistered message ID is an
	/// UnknownMessageException, after which the next frame can be read.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class MessageInputStream : java.io.FilterInputStream
	{
		/// <summary>
		/// This holds the current frame body, message ID first. A new array replaces it on each
		/// call.
		/// </summary>
		private byte[] frame;

		/// <summary>
		/// This is the read cursor into frame. take advances it, and the bytes just taken sit at
		/// offset - count.
		/// </summary>
		private int offset;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MessageInputStream(java.io.InputStream @is)
			: base(@is)
		{
		}

		/// <exception cref="java.io.IOException"></exception>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual Message readMessage()
		{
			byte[] header = new byte[4];
			// A count of 0 means a clean end between frames. A count of 1 to 3 means the stream
			// ended inside the header.
			int count = readFully(header, 4);
			if (count == 0)
			{
				throw new java.io.EOFException("end of message stream");
			}
			if (count < 4)
			{
				throw truncated(header, count, 4);
			}
			int length = global::com.calranex.cti.util.Endian.fromUnswappedArray(header, 0);
			// This also rejects negative lengths before any allocation.
			if (length < 4)
			{
				DeserializationException ex = new DeserializationException(new java.lang.StringBuffer().append("frame length ").append(length).append(" leaves no room for the message ID").toString());
				ex.setAssociatedBytes(header, count);
				throw ex;
			}
			// For a LineCloseRequest, length is 16: the 4-byte ID plus sequenceNumber,
			// lineCallManagerID and lineID at 4 bytes each.
			frame = new byte[length];
			count = readFully(frame, length);
			if (count < length)
			{
				throw truncated(frame, count, length);
			}
			int id = global::com.calranex.cti.util.Endian.fromUnswappedArray(frame, 0);
			System.Type type = Message.forMessageID(id);
			if (type == null)
			{
				// The whole frame has already been consumed, so the next call starts at the next
				// header.
				throw new UnknownMessageException(id);
			}
			// No constructor runs here, so values come only from the frame. Classes also need no
			// parameterless constructor.
			Message message = (Message)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
			offset = 4;
			readFields(message);
			// For example, a LineCloseRequest framed with length 20 stops at offset 16 and reports
			// 4 bytes left over.
			if (offset != length)
			{
				DeserializationException ex = new DeserializationException(message, new java.lang.StringBuffer().append(length - offset).append(" bytes left over").toString());
				ex.setAssociatedBytes(frame, length);
				throw ex;
			}
			return message;
		}

		private static DeserializationException truncated(byte[] bytes, int count, int expected)
		{
			DeserializationException ex = new DeserializationException(new java.lang.StringBuffer().append("truncated frame: ").append(count).append(" of ").append(expected).append(" bytes").toString());
			ex.setAssociatedBytes(bytes, count);
			return ex;
		}

		/// <summary>
		/// The loop is needed because read may return fewer bytes than asked. At end of stream it
		/// returns the short count instead of throwing, and the caller decides the error.
		/// </summary>
		private int readFully(byte[] bytes, int length)
		{
			int count = 0;
			while (count < length)
			{
				int n = @in.read(bytes, count, length - count);
				if (n < 0)
				{
					break;
				}
				count += n;
			}
			return count;
		}

		private void readFields(object obj)
		{
			FieldInfo[] fields = Message.getFields(obj.GetType());
			for (int i = 0; i < fields.Length; i++)
			{
				// The start offset is recorded before reading, so the exception points at where
				// the failed field began.
				int start = offset;
				if (!readValue(fields[i].FieldType, out object value))
				{
					DeserializationException ex = new DeserializationException(obj, new java.lang.reflect.Field(fields[i]), start, "frame ends inside the field");
					ex.setAssociatedBytes(frame, frame.Length);
					throw ex;
				}
				fields[i].SetValue(obj, value);
			}
		}

		private bool take(int count)
		{
			if (count < 0 || offset + count > frame.Length)
			{
				return false;
			}
			offset += count;
			return true;
		}

		private bool readValue(System.Type type, out object value)
		{
			value = null;
			if (type == typeof(bool))
			{
				if (!take(1))
				{
					return false;
				}
				// Any non-zero byte reads as true.
				value = frame[offset - 1] != 0;
				return true;
			}
			if (type.Namespace == typeof(Message).Namespace && !type.IsArray)
			{
				if (!take(1))
				{
					return false;
				}
				// A presence byte of 0 leaves the structure null. Any other value reads its
				// fields.
				if (frame[offset - 1] == 0)
				{
					return true;
				}
				value = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
				readFields(value);
				return true;
			}
			if (!take(4))
			{
				return false;
			}
			int n = global::com.calranex.cti.util.Endian.fromUnswappedArray(frame, offset - 4);
			if (type == typeof(int))
			{
				value = n;
				return true;
			}
			// -1 means null for strings, byte arrays and other arrays. Other negative counts fail
			// below.
			if (n == -1)
			{
				return true;
			}
			if (type == typeof(string) || type == typeof(byte[]))
			{
				if (!take(n))
				{
					return false;
				}
				// The byte array gets its own exact-length copy rather than sharing frame.
				value = type == typeof(string) ? (object)java.lang.String.newhelper(frame, offset - n, n) : copy(offset - n, n);
				return true;
			}
			// Every element takes at least one byte, so a count above the frame length cannot be
			// met. Checking it first avoids allocating a huge array from a corrupt count.
			if (n < 0 || n > frame.Length)
			{
				return false;
			}
			System.Array array = System.Array.CreateInstance(type.GetElementType(), n);
			for (int i = 0; i < n; i++)
			{
				// If any element runs past the frame, the whole field fails.
				if (!readValue(type.GetElementType(), out object item))
				{
					return false;
				}
				array.SetValue(item, i);
			}
			value = array;
			return true;
		}

		private byte[] copy(int start, int length)
		{
			byte[] bytes = new byte[length];
			System.Array.Copy(frame, start, bytes, 0, length);
			return bytes;
		}
	}
}
