// Stand-in for java.net of the Java class library: addresses, TCP and UDP sockets, URL and its HTTP
// connection, over System.Net. Socket failures surface as java.net / java.io exceptions, as the code catches them.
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

	public sealed class Inet4Address : InetAddress
	{
		internal Inet4Address(IPAddress address, string hostName) : base(address, hostName) { }
	}

	public sealed class Inet6Address : InetAddress
	{
		internal Inet6Address(IPAddress address, string hostName) : base(address, hostName) { }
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

		/// <summary>An Inet6Address for an IPv6 address, else an Inet4Address, as Java makes them.</summary>
		internal static InetAddress of(IPAddress address, string hostName)
		{
			return address.AddressFamily == AddressFamily.InterNetworkV6 ? new Inet6Address(address, hostName) : (InetAddress)new Inet4Address(address, hostName);
		}

		public static InetAddress getByName(string host)
		{
			if (host == null || host.Length == 0) return InetAddress.of(IPAddress.Loopback, "localhost");
			if (IPAddress.TryParse(host, out IPAddress ip)) return InetAddress.of(ip, null);
			try
			{
				IPAddress[] list = Dns.GetHostAddresses(host);
				foreach (IPAddress a in list) if (a.AddressFamily == AddressFamily.InterNetwork) return InetAddress.of(a, host);
				if (list.Length > 0) return InetAddress.of(list[0], host);
			}
			catch (global::System.Exception) { }
			throw new UnknownHostException(host);
		}

		public static InetAddress getByAddress(byte[] addr)
		{
			if (addr == null || (addr.Length != 4 && addr.Length != 16)) throw new UnknownHostException("addr is of illegal length");
			return InetAddress.of(new IPAddress(addr), null);
		}

		/// <summary>This machine's name and address, as Java's getLocalHost gives them.</summary>
		public static InetAddress getLocalHost()
		{
			string name = Dns.GetHostName();
			try { return InetAddress.of(getByName(name).address, name); }
			catch (UnknownHostException) { return InetAddress.of(IPAddress.Loopback, name); }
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
		internal int length;
		// What a receive may fill, as Java's bufLength: length shrinks to each datagram's size,
		// this stays, so the packet can be received into again.
		internal readonly int bufLength;
		internal InetAddress address;
		internal int port;

		public DatagramPacket(byte[] buf, int length, InetAddress address, int port)
		{
			this.buf = buf;
			this.length = length;
			this.bufLength = length;
			this.address = address;
			this.port = port;
		}

		/// <summary>A packet to receive into: up to length bytes of buf.</summary>
		public DatagramPacket(byte[] buf, int length)
			: this(buf, length, null, -1)
		{
			if (buf == null) throw new lang.NullPointerException("null buffer");
			if (length < 0 || length > buf.Length) throw new lang.IllegalArgumentException("illegal length");
		}

		public byte[] getData() => buf;
		public int getLength() => length;
		public InetAddress getAddress() => address;
		public int getPort() => port;
	}

	public class DatagramSocket : lang.Object
	{
		private readonly global::System.Net.Sockets.Socket socket;

		public DatagramSocket()
		{
			try
			{
				// The socket is IPv4 only, so sending to an Inet6Address fails here; Java's
				// default datagram socket can reach IPv6 addresses too.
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

		/// <summary>
		/// Waits for one datagram and puts it in p, setting its length, address and port. A datagram
		/// longer than the packet's buffer is cut short, as in Java; when the timeout set by
		/// setSoTimeout passes first, SocketTimeoutException.
		/// </summary>
		public void receive(DatagramPacket p)
		{
			byte[] data = new byte[65536];
			EndPoint from = new IPEndPoint(IPAddress.Any, 0);
			int n;
			try { n = socket.ReceiveFrom(data, 0, data.Length, SocketFlags.None, ref from); }
			catch (global::System.Net.Sockets.SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
			{
				throw new SocketTimeoutException("Receive timed out");
			}
			catch (global::System.Net.Sockets.SocketException e) { throw new SocketException(e.Message, e); }
			catch (global::System.ObjectDisposedException) { throw new SocketException("Socket closed"); }
			int length = global::System.Math.Min(n, p.bufLength);
			global::System.Array.Copy(data, 0, p.buf, 0, length);
			p.length = length;
			p.address = InetAddress.of(((IPEndPoint)from).Address, null);
			p.port = ((IPEndPoint)from).Port;
		}

		/// <summary>How long receive waits, in milliseconds; 0 waits for ever.</summary>
		public void setSoTimeout(int timeout)
		{
			if (timeout < 0) throw new lang.IllegalArgumentException("timeout < 0");
			try { socket.ReceiveTimeout = timeout; }
			catch (global::System.ObjectDisposedException) { throw new SocketException("Socket is closed"); }
		}

		public void close() => socket.Close();
	}

	public class Socket : lang.Object
	{
		internal global::System.Net.Sockets.Socket socket;
		private io.InputStream input;
		private io.OutputStream output;

		public Socket() { }
		public Socket(string host, int port) : this(InetAddress.getByName(host), port) { }
		public Socket(InetAddress address, int port) { connect(new InetSocketAddress(address, port), 0); }

		internal Socket(global::System.Net.Sockets.Socket accepted) { socket = accepted; }

		public virtual void connect(InetSocketAddress endpoint, int timeout)
		{
			InetAddress address = endpoint.Resolve();
			var s = new global::System.Net.Sockets.Socket(address.address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				// A negative timeout is taken as no limit here, where Java throws
				// IllegalArgumentException; and every socket error below becomes ConnectException,
				// where Java gives, for example, NoRouteToHostException for an unreachable host.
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

		public virtual io.InputStream getInputStream()
		{
			if (socket == null) throw new SocketException("Socket is not connected");
			// As in Java, closing either stream of a socket closes the socket.
			return input ?? (input = new io.NativeInputStream(new NetworkStream(socket, true)));
		}

		public virtual io.OutputStream getOutputStream()
		{
			if (socket == null) throw new SocketException("Socket is not connected");
			return output ?? (output = new io.NativeOutputStream(new NetworkStream(socket, true)));
		}

		/// <summary>
		/// Before connect the setting is dropped, unlike Java, which keeps it for the connection
		/// made later.
		/// </summary>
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
			// The listener takes IPv4 connections only, where Java's server socket on the wildcard
			// address accepts IPv6 clients as well.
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
			// Any scheme is accepted until openConnection, unlike Java, which throws
			// MalformedURLException here for a protocol it has no handler for.
			if (spec == null || spec.IndexOf(':') < 1) throw new MalformedURLException("no protocol: " + spec);
			this.spec = spec;
		}

		/// <summary>The path part: what follows the scheme and authority.</summary>
		public string getFile()
		{
			// Unlike Java's getFile, which ends before any #fragment, the result keeps the
			// fragment along with the query.
			string rest = spec.Substring(spec.IndexOf(':') + 1);
			if (rest.StartsWith("//"))
			{
				int slash = rest.IndexOf('/', 2);
				rest = slash < 0 ? "" : rest.Substring(slash);
			}
			return rest;
		}

		public override string toString() => spec;

		/// <summary>A connection to the resource; only http: URLs are served.</summary>
		public URLConnection openConnection()
		{
			// Only a lower-case "http:" prefix passes, so https, file and "HTTP:" URLs, all of
			// which Java opens, throw here.
			if (!spec.StartsWith("http:")) throw new MalformedURLException("unknown protocol: " + spec.Substring(0, spec.IndexOf(':')));
			return new HttpURLConnection(this);
		}
	}

	public abstract class URLConnection : lang.Object
	{
		protected readonly URL url;

		protected URLConnection(URL url) { this.url = url; }

		public abstract io.InputStream getInputStream();
	}

	/// <summary>A GET of the URL; a status other than 2xx is an IOException (FileNotFoundException for 404), as in Java.</summary>
	public class HttpURLConnection : URLConnection
	{
		private HttpWebResponse response;

		internal HttpURLConnection(URL url) : base(url) { }

		public override io.InputStream getInputStream()
		{
			try
			{
				response = (HttpWebResponse)WebRequest.Create(url.toString()).GetResponse();
				return new io.NativeInputStream(response.GetResponseStream());
			}
			catch (WebException e)
			{
				if ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound) throw new io.FileNotFoundException(url.toString());
				throw new io.IOException(e.Message, e);
			}
		}

		public void disconnect() => response?.Close();
	}
}
