/*
 * Turns CAPFMessage objects into length-prefixed frames and back. The writer takes the message ID
 * and each element's tag from the class's place in CAPFMessage's lists, and walks the element
 * fields in declaration order, skipping null ones. The reader reads one whole frame, creates
 * classes from those same lists and puts each element into a field whose type accepts it, so both
 * sides depend on the lists' order.
 */
namespace com.calranex.services.CAPFClient.protocol
{
	/// <summary>
	/// Writes CAPF messages as frames: a 4-byte big-endian length of what follows, the message ID
	/// byte, the 4-byte session ID, then each element that is present as tag, length and value.
	/// </summary>
	[IKVM.Attributes.SourceFile("CTQF")]
	public class CAPFMessageOutputStream : java.io.FilterOutputStream
	{
		public CAPFMessageOutputStream(java.io.OutputStream os)
			: base(os)
		{
		}

		/// <summary>
		/// Synchronized locks this stream, so write calls on it run one at a time and their frames
		/// do not interleave.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void write(CAPFMessage message)
		{
			var body = new System.IO.MemoryStream();
			var w = new System.IO.BinaryWriter(body);
			// For example, a CAPFClientAbortProcRes with sessionId 7 gives the frame 00 00 00 05,
			// then 0x12 (its index 18), then 00 00 00 07: five body bytes and no elements.
			w.Write((byte)System.Array.IndexOf(CAPFMessage.messageTypes, message.GetType()));
			writeInt(w, message.sessionId);
			foreach (System.Reflection.FieldInfo field in message.elements())
			{
				CAPFInformationElement element = (CAPFInformationElement)field.GetValue(message);
				if (element == null)
				{
					continue;
				}
				var value = new System.IO.MemoryStream();
				element.writeValue(new System.IO.BinaryWriter(value));
				w.Write((byte)System.Array.IndexOf(CAPFMessage.elementTypes, element.GetType()));
				// The length written is the size of the serialized value, not the element's length
				// field, which writing never reads.
				CAPFInformationElement.writeShort(w, (int)value.Length);
				w.Write(value.ToArray());
			}
			w.Flush();
			var frame = new System.IO.BinaryWriter(new System.IO.MemoryStream());
			writeInt(frame, (int)body.Length);
			byte[] length = ((System.IO.MemoryStream)frame.BaseStream).ToArray();
			@out.write(length, 0, length.Length);
			@out.write(body.ToArray(), 0, (int)body.Length);
		}

		private static void writeInt(System.IO.BinaryWriter w, int value)
		{
			CAPFInformationElement.writeShort(w, value >> 16);
			CAPFInformationElement.writeShort(w, value);
		}
	}

	/// <summary>Reads the frames CAPFMessageOutputStream writes.</summary>
	[IKVM.Attributes.SourceFile("CTQF")]
	public class CAPFMessageInputStream : java.io.FilterInputStream
	{
		public CAPFMessageInputStream(java.io.InputStream @is)
			: base(@is)
		{
		}

		private byte[] readFully(int count)
		{
			byte[] bytes = new byte[count];
			for (int done = 0; done < count;)
			{
				// A stream read may return fewer bytes than asked for, so the loop repeats until
				// count bytes have arrived; -1 means the stream ended first.
				int n = @in.read(bytes, done, count - done);
				if (n < 0)
				{
					throw new java.io.EOFException();
				}
				done += n;
			}
			return bytes;
		}

		/// <summary>The next message; an unknown message ID or element tag raises UnknownMessageException after the frame is read.</summary>
		public virtual CAPFMessage readMessage()
		{
			byte[] length = readFully(4);
			int size = ((length[0] & 0xff) << 24) | ((length[1] & 0xff) << 16) | ((length[2] & 0xff) << 8) | (length[3] & 0xff);
			var r = new System.IO.BinaryReader(new System.IO.MemoryStream(readFully(size)));
			int id = r.ReadByte();
			if (id >= CAPFMessage.messageTypes.Length)
			{
				throw new UnknownMessageException(id);
			}
			CAPFMessage message = (CAPFMessage)System.Activator.CreateInstance(CAPFMessage.messageTypes[id], true);
			message.sessionId = (CAPFInformationElement.readShort(r) << 16) | CAPFInformationElement.readShort(r);
			System.Reflection.FieldInfo[] fields = message.elements();
			while (r.BaseStream.Position < r.BaseStream.Length)
			{
				int tag = r.ReadByte();
				int valueSize = CAPFInformationElement.readShort(r);
				byte[] value = r.ReadBytes(valueSize);
				if (tag >= CAPFMessage.elementTypes.Length)
				{
					throw new UnknownMessageException(id);
				}
				CAPFInformationElement element = (CAPFInformationElement)System.Activator.CreateInstance(CAPFMessage.elementTypes[tag], true);
				// Each value gets its own reader, so an element that reads fewer bytes than its
				// size cannot shift where the next tag is read.
				element.readValue(new System.IO.BinaryReader(new System.IO.MemoryStream(value)), valueSize);
				element.length = (short)valueSize;
				// The first field whose type accepts the element gets it, so a CAPFPublicKeyIEFIPS
				// (tag 7) lands in a CAPFPublicKeyIE field. An element with no matching field is
				// dropped, and a repeated one replaces the earlier one.
				System.Reflection.FieldInfo field = System.Array.Find(fields, f => f.FieldType.IsAssignableFrom(element.GetType()));
				if (field != null)
				{
					field.SetValue(message, element);
				}
			}
			return message;
		}
	}
}
