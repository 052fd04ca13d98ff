// Stand-in for a TFTP server (RFC 1350), such as the one the CAPF certificate flow downloads the CTL
// file from: read requests only, serving the files of one folder. Each read request is served from
// a new UDP port on its own thread, in 512-byte blocks, each sent again when its ACK doesn't come
// in time. Only plain file names are served (no path separators); a missing file gets ERROR 1
// "File not found", a write request ERROR 4. Both modes, octet and netascii, send the file's bytes
// unchanged. Start it with `mono bin/TftpServer.exe FOLDER [PORT]`; tests start it in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TftpServer
{
	/// <summary>A TFTP server on 127.0.0.1 that answers read requests with the files of a folder.</summary>
	public sealed class TftpServer
	{
		private const int OpRrq = 1, OpWrq = 2, OpData = 3, OpAck = 4, OpError = 5;
		private const int BlockSize = 512;
		private const int TimeoutMs = 2000;
		private const int MaxRetries = 5;

		private readonly string folder;
		private readonly int port;
		private readonly List<UdpClient> transfers = new List<UdpClient>();
		private UdpClient listener;
		private volatile bool stopped;

		public TftpServer(string folder, int port)
		{
			this.folder = Path.GetFullPath(folder);
			this.port = port;
		}

		/// <summary>Binds 127.0.0.1:port and starts taking requests.</summary>
		public void start()
		{
			stopped = false;
			listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
			new Thread(listen) { IsBackground = true, Name = "TFTP listener" }.Start();
		}

		/// <summary>Stops taking requests and ends the transfers under way.</summary>
		public void stop()
		{
			stopped = true;
			listener?.Close();
			lock (transfers)
			{
				foreach (UdpClient transfer in transfers.ToArray())
				{
					transfer.Close();
				}
			}
		}

		private void listen()
		{
			while (!stopped)
			{
				IPEndPoint client = null;
				byte[] request;
				try
				{
					request = listener.Receive(ref client);
				}
				catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
				{
					if (stopped) return;
					// Windows reports an ICMP port unreachable for an earlier packet this way.
					if (e is SocketException se && se.SocketErrorCode == SocketError.ConnectionReset) continue;
					Console.Error.WriteLine("TftpServer: " + e.Message);
					return;
				}
				new Thread(() => serve(request, client)) { IsBackground = true, Name = "TFTP transfer " + client }.Start();
			}
		}

		/// <summary>Answers one request from its own port: the file's blocks, or an ERROR.</summary>
		private void serve(byte[] request, IPEndPoint client)
		{
			UdpClient udp;
			try
			{
				udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
			}
			catch (SocketException e)
			{
				Console.Error.WriteLine("TftpServer: " + e.Message);
				return;
			}
			lock (transfers) transfers.Add(udp);
			try
			{
				int opcode = request.Length >= 2 ? (request[0] << 8) | request[1] : -1;
				if (opcode == OpWrq)
				{
					sendError(udp, client, 4, "Write requests are not served");
					return;
				}
				string[] fields = opcode == OpRrq ? strings(request, 2) : null;
				if (fields == null || fields.Length < 2)
				{
					sendError(udp, client, 4, "Illegal TFTP operation");
					return;
				}
				string name = fields[0], mode = fields[1].ToLowerInvariant();
				if (mode != "octet" && mode != "netascii")
				{
					sendError(udp, client, 4, "Unknown transfer mode " + fields[1]);
					return;
				}
				if (name.Length == 0 || name == "." || name == ".." || name.IndexOf('/') >= 0 || name.IndexOf('\\') >= 0
					|| name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				{
					sendError(udp, client, 2, "Access violation");
					return;
				}
				string path = Path.Combine(folder, name);
				if (!File.Exists(path))
				{
					sendError(udp, client, 1, "File not found");
					return;
				}
				byte[] data;
				try
				{
					data = File.ReadAllBytes(path);
				}
				catch (UnauthorizedAccessException)
				{
					sendError(udp, client, 2, "Access violation");
					return;
				}
				catch (IOException e)
				{
					sendError(udp, client, 0, e.Message);
					return;
				}
				// The last block is the first one shorter than 512 bytes: empty when the size is a
				// multiple of 512.
				for (int n = 0; ; n++)
				{
					int offset = n * BlockSize;
					int count = Math.Min(BlockSize, data.Length - offset);
					byte[] packet = new byte[4 + count];
					int block = (n + 1) & 0xFFFF;
					packet[1] = OpData;
					packet[2] = (byte)(block >> 8);
					packet[3] = (byte)block;
					Array.Copy(data, offset, packet, 4, count);
					if (!sendAndWait(udp, client, packet, block) || count < BlockSize) return;
				}
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
				if (!stopped) Console.Error.WriteLine("TftpServer: " + e.Message);
			}
			finally
			{
				lock (transfers) transfers.Remove(udp);
				udp.Close();
			}
		}

		/// <summary>
		/// Sends a DATA packet until the client acknowledges its block, at most 1 + MaxRetries times,
		/// TimeoutMs apart; false when the client gives up (ERROR) or never answers.
		/// </summary>
		private bool sendAndWait(UdpClient udp, IPEndPoint client, byte[] packet, int block)
		{
			for (int attempt = 0; attempt <= MaxRetries; attempt++)
			{
				udp.Send(packet, packet.Length, client);
				DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeoutMs);
				while (true)
				{
					int left = (int)Math.Ceiling((deadline - DateTime.UtcNow).TotalMilliseconds);
					if (left <= 0) break;
					udp.Client.ReceiveTimeout = left;
					IPEndPoint from = null;
					byte[] reply;
					try
					{
						reply = udp.Receive(ref from);
					}
					catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
					{
						break;
					}
					catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset)
					{
						continue;
					}
					if (!from.Equals(client))
					{
						sendError(udp, from, 5, "Unknown transfer ID");
						continue;
					}
					int opcode = reply.Length >= 2 ? (reply[0] << 8) | reply[1] : -1;
					if (opcode == OpAck && reply.Length >= 4 && ((reply[2] << 8) | reply[3]) == block) return true;
					if (opcode == OpError) return false;
					// A repeated ACK of the block before is not answered, so that a late ACK does
					// not double every packet from then on (the Sorcerer's Apprentice bug).
				}
			}
			Console.Error.WriteLine("TftpServer: no ACK of block " + block + " from " + client + ", transfer given up");
			return false;
		}

		private static void sendError(UdpClient udp, IPEndPoint to, int code, string message)
		{
			byte[] text = Encoding.ASCII.GetBytes(message);
			byte[] packet = new byte[4 + text.Length + 1];
			packet[1] = OpError;
			packet[2] = (byte)(code >> 8);
			packet[3] = (byte)code;
			Array.Copy(text, 0, packet, 4, text.Length);
			udp.Send(packet, packet.Length, to);
		}

		/// <summary>The zero-terminated strings of a packet from offset; null when the last has no zero.</summary>
		private static string[] strings(byte[] packet, int offset)
		{
			var list = new List<string>();
			while (offset < packet.Length)
			{
				int end = Array.IndexOf(packet, (byte)0, offset);
				if (end < 0) return null;
				list.Add(Encoding.ASCII.GetString(packet, offset, end - offset));
				offset = end + 1;
			}
			return list.ToArray();
		}

		public static int Main(string[] args)
		{
			if (args.Length < 1 || args.Length > 2)
			{
				Console.WriteLine("usage: TftpServer FOLDER [PORT]");
				return 1;
			}
			if (!Directory.Exists(args[0]))
			{
				Console.Error.WriteLine("TftpServer: no folder " + args[0]);
				return 1;
			}
			int port = args.Length > 1 ? int.Parse(args[1]) : 69;
			new TftpServer(args[0], port).start();
			Console.WriteLine("TFTP stand-in serving " + args[0] + " on 127.0.0.1:" + port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
