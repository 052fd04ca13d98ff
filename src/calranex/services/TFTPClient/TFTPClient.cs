using IKVM.Attributes;
using java.io;
using java.lang;
using java.net;
using System.Runtime.CompilerServices;

namespace com.calranex.services.TFTPClient
{
	/// <summary>
	/// A TFTP client that reads files (RFC 1350): open() makes its UDP socket, receiveFile sends a
	/// read request and writes the DATA blocks that come back to a stream, acknowledging each, and
	/// close() closes the socket. A packet not answered within the timeout is sent again, a few
	/// times, before the transfer fails with an IOException; so does an ERROR packet from the server.
	/// </summary>
	public class TFTPClient : java.lang.Object
	{
		private const int OP_RRQ = 1;

		private const int OP_DATA = 3;

		private const int OP_ACK = 4;

		private const int OP_ERROR = 5;

		// The error code sent to a host that isn't the one the transfer is with.
		private const int ERR_UNKNOWN_TID = 5;

		// The error code sent when the server sends something other than DATA or ERROR.
		private const int ERR_ILLEGAL_OPERATION = 4;

		private const int MODE_OCTET = 1;

		private const int BLOCK_SIZE = 512;

		private const int TIMEOUT = 2000;

		private const int MAX_RETRIES = 5;

		private DatagramSocket socket;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFTPClient()
		{
		}

		/// <summary>Makes the UDP socket the transfers go through.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void open()
		{
			if (socket != null)
			{
				socket.close();
			}
			socket = new DatagramSocket();
			socket.setSoTimeout(TIMEOUT);
		}

		/// <summary>
		/// Reads file from the TFTP server at host:port into os, in mode "octet" when mode is 1
		/// and "netascii" otherwise (the bytes are written as they arrive in both modes). Returns
		/// the number of bytes received.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int receiveFile(string file, int mode, OutputStream os, string host, int port)
		{
			if (socket == null)
			{
				throw new IOException("TFTPClient is not open");
			}
			InetAddress server = InetAddress.getByName(host);
			byte[] request = makeRequest(file, (mode != MODE_OCTET) ? "netascii" : "octet");
			// Until the first reply the packets go to the server's request port; after it, to the
			// port the server answered from, which names the transfer.
			DatagramPacket last = new DatagramPacket(request, request.Length, server, port);
			socket.send(last);
			int transferPort = -1;
			int expected = 1;
			int received = 0;
			int retries = 0;
			byte[] buffer = new byte[BLOCK_SIZE + 4];
			DatagramPacket packet = new DatagramPacket(buffer, buffer.Length);
			while (true)
			{
				try
				{
					socket.receive(packet);
				}
				catch (SocketTimeoutException)
				{
					retries++;
					if (retries > MAX_RETRIES)
					{
						throw new IOException(new StringBuffer().append("TFTP timeout: no block ").append(expected).append(" of ").append(file).append(" from ").append(host).append(":").append(port).toString());
					}
					socket.send(last);
					continue;
				}
				if (!server.equals(packet.getAddress()) || (transferPort != -1 && packet.getPort() != transferPort))
				{
					sendError(packet.getAddress(), packet.getPort(), ERR_UNKNOWN_TID, "Unknown transfer ID");
					continue;
				}
				int length = packet.getLength();
				int opcode = (length < 2) ? (-1) : (((buffer[0] & 0xFF) << 8) | (buffer[1] & 0xFF));
				if (opcode == OP_ERROR)
				{
					// The server's message; a server that sends none gets its error code named.
					string message = readString(buffer, 4, length);
					if (message.Length == 0)
					{
						message = new StringBuffer().append("TFTP error ").append((length < 4) ? (-1) : (((buffer[2] & 0xFF) << 8) | (buffer[3] & 0xFF))).toString();
					}
					throw new IOException(message);
				}
				if (opcode != OP_DATA || length < 4)
				{
					sendError(packet.getAddress(), packet.getPort(), ERR_ILLEGAL_OPERATION, "Illegal TFTP operation");
					throw new IOException(new StringBuffer().append("Unexpected TFTP packet, opcode ").append(opcode).toString());
				}
				if (transferPort == -1)
				{
					transferPort = packet.getPort();
				}
				int block = ((buffer[2] & 0xFF) << 8) | (buffer[3] & 0xFF);
				if (block == expected)
				{
					int count = length - 4;
					os.write(buffer, 4, count);
					received += count;
					byte[] ack = makeAck(block);
					last = new DatagramPacket(ack, ack.Length, server, transferPort);
					socket.send(last);
					retries = 0;
					if (count < BLOCK_SIZE)
					{
						return received;
					}
					expected = (expected + 1) & 0xFFFF;
				}
				else if (block == ((expected - 1) & 0xFFFF))
				{
					// The server didn't get our last ACK and sent its block again.
					socket.send(last);
				}
			}
		}

		/// <summary>Closes the socket; open() makes a new one.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void close()
		{
			if (socket != null)
			{
				socket.close();
				socket = null;
			}
		}

		// RRQ: opcode 1, the file name, a zero byte, the mode, a zero byte.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] makeRequest(string file, string mode)
		{
			byte[] name = String.instancehelper_getBytes(file);
			byte[] modeBytes = String.instancehelper_getBytes(mode);
			byte[] request = new byte[2 + name.Length + 1 + modeBytes.Length + 1];
			request[1] = OP_RRQ;
			java.lang.System.arraycopy(name, 0, request, 2, name.Length);
			java.lang.System.arraycopy(modeBytes, 0, request, 3 + name.Length, modeBytes.Length);
			return request;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] makeAck(int block)
		{
			return new byte[4] { 0, OP_ACK, (byte)(block >> 8), (byte)block };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void sendError(InetAddress address, int port, int code, string message)
		{
			byte[] text = String.instancehelper_getBytes(message);
			byte[] error = new byte[4 + text.Length + 1];
			error[1] = OP_ERROR;
			error[2] = (byte)(code >> 8);
			error[3] = (byte)code;
			java.lang.System.arraycopy(text, 0, error, 4, text.Length);
			try
			{
				socket.send(new DatagramPacket(error, error.Length, address, port));
			}
			catch (IOException)
			{
			}
		}

		// The zero-terminated text from offset, or up to end when no zero byte comes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string readString(byte[] buffer, int offset, int end)
		{
			int stop = offset;
			while (stop < end && buffer[stop] != 0)
			{
				stop++;
			}
			if (stop <= offset)
			{
				return "";
			}
			return global::System.Text.Encoding.UTF8.GetString(buffer, offset, stop - offset);
		}
	}
}
