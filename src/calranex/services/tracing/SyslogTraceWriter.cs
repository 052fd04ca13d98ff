using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.net;
using java.util;
using System.Runtime.CompilerServices;

namespace com.calranex.services.tracing
{
	public sealed class SyslogTraceWriter : BaseTraceWriter
	{
		private DatagramSocket socket;

		private int port;

		private InetAddress host;

		private static string localhostName;

		private static string loopbackAddress;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SyslogTraceWriter(int i, string str)
			: this(i, str, 6)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SyslogTraceWriter(int i1, string str, int i2)
			: base(i2, "com.calranex.services.tracing.SyslogTraceWriter", "TraceWriter to trace to Syslog")
		{
			try
			{
				socket = new DatagramSocket();
				port = i1;
				if (String.instancehelper_equalsIgnoreCase(str, localhostName) || String.instancehelper_equalsIgnoreCase(str, loopbackAddress))
				{
					host = InetAddress.getLocalHost();
				}
				else
				{
					host = InetAddress.getByName(str);
				}
			}
			catch (System.Exception ex)
			{
				if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] formatMessage(string a, int b)
		{
			StringBuffer stringBuffer = new StringBuffer();
			// StringTokenizer skips leading delimiters, so formatMessage("\r\nhi\nthere", 3)
			// yields "3: hi" and a NUL, and an empty message yields "3: " and a NUL.
			StringTokenizer tokenizer = new StringTokenizer(a, "\r\n");
			stringBuffer.append(new StringBuffer().append(b).append(": ")
				.toString());
			if (tokenizer.hasMoreTokens())
			{
				stringBuffer.append(tokenizer.nextToken());
			}
			stringBuffer.append('\0');
			// The string is encoded with the platform default charset.
			return String.instancehelper_getBytes(stringBuffer.toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SyslogTraceWriter(int i, string str, int[] iarr)
			: this(i, str, 0)
		{
			// The base constructor is given level 0, and the array is then passed to
			// setTraceLevels.
			setTraceLevels(iarr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doClose()
		{
			if (socket != null)
			{
				socket.close();
				// Setting socket to null makes a second close a no-op.
				socket = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doPrintln(string str, int i)
		{
			byte[] array = formatMessage(str, i);
			DatagramPacket pack = new DatagramPacket(array, array.Length, host, port);
			try
			{
				socket.send(pack);
			}
			catch (System.Exception ex)
			{
				// Send failures that map to java.lang.Exception are dropped, so tracing errors do
				// not reach the caller.
				if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] argv)
		{
			int level = 5;
			int port = 514;
			string prefix = "May 26 14:41:46.537 PDT %TEST-TESTIMPL-";
			string suffix = "-UNK:SyslogTraceWriter: Hello World";
			if (argv.Length > 0)
			{
				// argv[0] replaces the default port 514, and argv[1] supplies the target host.
				port = Integer.parseInt(argv[0]);
			}
			SyslogTraceWriter writer = new SyslogTraceWriter(port, argv[1], level);
			// Sends one message for each level from 0 to 7, and also echoes each one to standard
			// output.
			for (int i = 0; i <= 7; i++)
			{
				string message = new StringBuffer().append(prefix).append(i).append(suffix).toString();
				java.lang.System.@out.println(message);
				writer.println(message, i);
			}
		}

		static SyslogTraceWriter()
		{
			localhostName = "localhost";
			loopbackAddress = "127.0.0.1";
		}
	}
}
