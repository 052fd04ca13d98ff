// Stand-in for java.net of the Java class library: addresses, TCP and UDP sockets and URL, over
// System.Net. Socket failures surface as java.net / java.io exceptions, as the code catches them.
using System.Net;
using System.Net.Sockets;

namespace java.net
{
	public class SocketException : io.IOException
	{
		public SocketException() { }
		public SocketException(string message) : base(message) { }
		public SocketException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class ConnectException : SocketException
	{
		public ConnectException(string message) : base(message) { }
		public ConnectException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class UnknownHostException : io.IOException
	{
		public UnknownHostException() { }
		public UnknownHostException(string message) : base(message) { }
	}

	public class MalformedURLException : io.IOException
	{
		public MalformedURLException(string message) : base(message) { }
	}

	public class InetAddress : lang.Object
	{
		internal readonly IPAddress address;
		private string hostName;

		internal InetAddress(IPAddress address, string hostName)
		{
			this.address = address;
			this.hostName = hostName;
		}

		public static InetAddress getByName(string host)
		{
			if (host == null || host.Length == 0) return new InetAddress(IPAddress.Loopback, "localhost");
			if (IPAddress.TryParse(host, out IPAddress ip)) return new InetAddress(ip, null);
			try
			{
				IPAddress[] list = Dns.GetHostAddresses(host);
				foreach (IPAddress a in list) if (a.AddressFamily == AddressFamily.InterNetwork) return new InetAddress(a, host);
				if (list.Length > 0) return new InetAddress(list[0], host);
			}
			catch (global::System.Exception) { }
			throw new UnknownHostException(host);
		}

		public static InetAddress getByAddress(byte[] addr)
		{
			if (addr == null || (addr.Length != 4 && addr.Length != 16)) throw new UnknownHostException("addr is of illegal length");
			return new InetAddress(new IPAddress(addr), null);
		}

		/// <summary>This machine's name and address, as Java's getLocalHost gives them.</summary>
		public static InetAddress getLocalHost()
		{
			string name = Dns.GetHostName();
			try { return new InetAddress(getByName(name).address, name); }
			catch (UnknownHostException) { return new InetAddress(IPAddress.Loopback, name); }
		}

		public byte[] getAddress() => address.GetAddressBytes();
		public string getHostAddress() => address.ToString();

		public string getHostName()
		{
			if (hostName == null)
			{
				try { hostName = Dns.GetHostEntry(address).HostName; }
				catch (global::System.Exception) { hostName = address.ToString(); }
			}
			return hostName;
		}

		public override string toString() => (hostName ?? "") + "/" + getHostAddress();
		public override bool equals(object obj) => obj is InetAddress other && other.address.Equals(address);
		public override int hashCode() => address.GetHashCode();
	}

	public class InetSocketAddress : lang.Object
	{
		internal readonly InetAddress address;
		internal readonly string host;
		internal readonly int port;

		public InetSocketAddress(InetAddress address, int port) { this.address = address; this.port = port; }
		public InetSocketAddress(string host, int port) { this.host = host; this.port = port; }

		internal InetAddress Resolve() => address ?? InetAddress.getByName(host);
	}

	public class DatagramPacket : lang.Object
	{
		internal readonly byte[] buf;
		internal readonly int length;
		internal readonly InetAddress address;
		internal readonly int port;

		public DatagramPacket(byte[] buf, int length, InetAddress address, int port)
		{
			this.buf = buf;
			this.length = length;
			this.address = address;
			this.port = port;
		}
	}

	public class DatagramSocket : lang.Object
	{
		private readonly global::System.Net.Sockets.Socket socket;

		public DatagramSocket()
		{
			try
			{
				socket = new global::System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				socket.Bind(new IPEndPoint(IPAddress.Any, 0));
			}
			catch (global::System.Net.Sockets.SocketException e) { throw new SocketException(e.Message, e); }
		}

		public void send(DatagramPacket p)
		{
			if (p.address == null) throw new lang.IllegalArgumentException("Address not set");
			try { socket.SendTo(p.buf, 0, p.length, SocketFlags.None, new IPEndPoint(p.address.address, p.port)); }
			catch (global::System.Net.Sockets.SocketException e) { throw new SocketException(e.Message, e); }
			catch (global::System.ObjectDisposedException) { throw new SocketException("Socket is closed"); }
		}

		public void close() => socket.Close();
	}

	public class Socket : lang.Object
	{
		private global::System.Net.Sockets.Socket socket;
		private io.InputStream input;
		private io.OutputStream output;

		public Socket() { }
		public Socket(string host, int port) : this(InetAddress.getByName(host), port) { }
		public Socket(InetAddress address, int port) { connect(new InetSocketAddress(address, port), 0); }

		internal Socket(global::System.Net.Sockets.Socket accepted) { socket = accepted; }

		public void connect(InetSocketAddress endpoint, int timeout)
		{
			InetAddress address = endpoint.Resolve();
			var s = new global::System.Net.Sockets.Socket(address.address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				if (timeout > 0)
				{
					global::System.IAsyncResult result = s.BeginConnect(new IPEndPoint(address.address, endpoint.port), null, null);
					if (!result.AsyncWaitHandle.WaitOne(timeout))
					{
						s.Close();
						throw new SocketTimeoutException("connect timed out");
					}
					s.EndConnect(result);
				}
				else
				{
					s.Connect(new IPEndPoint(address.address, endpoint.port));
				}
			}
			catch (global::System.Net.Sockets.SocketException e)
			{
				s.Close();
				throw new ConnectException("Connection refused (" + e.Message + ")", e);
			}
			socket = s;
		}

		public io.InputStream getInputStream()
		{
			if (socket == null) throw new SocketException("Socket is not connected");
			// As in Java, closing either stream of a socket closes the socket.
			return input ?? (input = new io.NativeInputStream(new NetworkStream(socket, true)));
		}

		public io.OutputStream getOutputStream()
		{
			if (socket == null) throw new SocketException("Socket is not connected");
			return output ?? (output = new io.NativeOutputStream(new NetworkStream(socket, true)));
		}

		public void setTcpNoDelay(bool on) { if (socket != null) socket.NoDelay = on; }

		public void setTrafficClass(int tc)
		{
			try { socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.TypeOfService, tc); }
			catch (global::System.Net.Sockets.SocketException e) { throw new SocketException(e.Message, e); }
		}

		public void close()
		{
			if (socket == null) return;
			try { socket.Shutdown(SocketShutdown.Both); } catch (global::System.Exception) { }
			socket.Close();
		}
	}

	public class SocketTimeoutException : io.IOException
	{
		public SocketTimeoutException(string message) : base(message) { }
	}

	public class ServerSocket : lang.Object
	{
		private readonly TcpListener listener;

		public ServerSocket(int port)
		{
			listener = new TcpListener(IPAddress.Any, port);
			try { listener.Start(); }
			catch (global::System.Net.Sockets.SocketException e) { throw new SocketException(e.Message, e); }
		}

		public Socket accept()
		{
			try { return new Socket(listener.AcceptSocket()); }
			catch (global::System.Exception e) when (!(e is lang.Throwable)) { throw new SocketException(e.Message, e); }
		}

		public void close() => listener.Stop();
	}

	public class URL : lang.Object
	{
		private readonly string spec;

		public URL(string spec)
		{
			if (spec == null || spec.IndexOf(':') < 1) throw new MalformedURLException("no protocol: " + spec);
			this.spec = spec;
		}

		/// <summary>The path part: what follows the scheme and authority.</summary>
		public string getFile()
		{
			string rest = spec.Substring(spec.IndexOf(':') + 1);
			if (rest.StartsWith("//"))
			{
				int slash = rest.IndexOf('/', 2);
				rest = slash < 0 ? "" : rest.Substring(slash);
			}
			return rest;
		}

		public override string toString() => spec;
	}
}
