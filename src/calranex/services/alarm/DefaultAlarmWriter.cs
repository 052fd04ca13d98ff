/*
 * Sends alarm strings to a remote alarm service over a TCP socket. The constructor resolves the
 * host, creates a fixed-capacity queue and starts an AlarmSenderThread that is handed this
 * instance. send adds each alarm to that queue under the instance lock and then calls the sender's
 * trySend. The static accessors expose the connection flag, queue, output stream, trace sinks and
 * connect() to that sender. close stops the sender and closes the socket.
 */
using System;
using IKVM.Attributes;
using com.calranex.services.tracing;

namespace com.calranex.services.alarm
{
	[Implements(new string[] { "com.calranex.services.alarm.AlarmWriter" })]
	[SourceFile("CTQF")]
	public class DefaultAlarmWriter : java.lang.Object, AlarmWriter
	{
		// These static accessors give the sender class "AlarmSenderThread" access to private state; I(a, b) sets
		// the connection flag and returns the value it set.
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static bool I(DefaultAlarmWriter a, bool b)
		{
			a.connected = b;
			return b;
		}
 
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static UnconditionalTrace J(DefaultAlarmWriter a)
		{
			return a.unconditionalTrace;
		}
 
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static ConditionalTrace I(DefaultAlarmWriter a)
		{
			return a.conditionalTrace;
		}
 
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static void I(DefaultAlarmWriter a, com.calranex.services.tracing.Trace b, string c)
		{
			a.trace(b, c);
		}
 
		// Z and B read the connection and enabled flags. C runs connect, so a connection attempt
		// can be started through the accessors as well as from inside this class.
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static bool Z(DefaultAlarmWriter a)
		{
			return a.connected;
		}
 
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static void C(DefaultAlarmWriter a)
		{
			a.connect();
		}
 
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static bool B(DefaultAlarmWriter a)
		{
			return a.enabled;
		}
 
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static com.calranex.cti.util.NonResizingBlockingQueue D(DefaultAlarmWriter a)
		{
			return a.queue;
		}
 
		// The stream stays null until a connect call succeeds, because connect is the only place
		// that sets it.
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static java.io.OutputStream F(DefaultAlarmWriter a)
		{
			return a.outputStream;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string description;

		// Starts true in the constructor. Only setEnabled changes it, and send checks it before
		// queueing.
		private bool enabled;

		private bool connected;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private UnconditionalTrace unconditionalTrace;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ConditionalTrace conditionalTrace;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int port;

		private java.net.InetAddress address;

		private java.net.Socket socket;

		private java.io.OutputStream outputStream;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.calranex.cti.util.NonResizingBlockingQueue queue;

		private AlarmSenderThread sender;

		// Host arguments are compared against these two names ignoring case, so "LOCALHOST" also
		// matches.
		private static string localHostName;

		private static string localHostAddress;

		static DefaultAlarmWriter()
		{
			localHostName = "localhost";
			localHostAddress = "127.0.0.1";
		}

		private void connect()
		{
			// Nothing is attempted without an address. On success the socket, stream and flag are
			// set and a message goes to the conditional trace. On IOException the flag is cleared
			// and the error goes to the unconditional trace.
			if (this.address != null)
			{
				try
				{
					this.socket = new java.net.Socket(this.address, this.port);
					this.outputStream = this.socket.getOutputStream();
					this.connected = true;
					this.trace(this.conditionalTrace, new java.lang.StringBuffer().append(this).append(" established connection to alarm service").toString());
				}
				catch (java.io.IOException ex)
				{
					this.connected = false;
					this.trace(this.unconditionalTrace, new java.lang.StringBuffer().append(this).append(" no connection to alarm service ").append(ex).toString());
				}
			}
		}

		private void trace(com.calranex.services.tracing.Trace t, string s)
		{
			// Both trace sinks are optional. The shorter constructors pass null for both, so every
			// message is then skipped.
			if (t != null)
			{
				t.println(s);
			}
		}

		///
		/// <exception cref="java.net.UnknownHostException"> </exception>///
		[Throws(new string[] { "java.net.UnknownHostException" })]
		public DefaultAlarmWriter(int i1, string str, int i2)
			: this(i1, str, i2, null, null)
		{
		}

		///
		/// <exception cref="java.net.UnknownHostException"> </exception>///
		[Throws(new string[] { "java.net.UnknownHostException" })]
		public DefaultAlarmWriter(int i1, string str, int i2, ConditionalTrace ct, UnconditionalTrace ut)
		{
			// All fields are assigned before the sender is created and started, because the thread
			// receives this instance and can reach the queue and flags through the accessors.
			this.enabled = true;
			this.connected = false;
			this.unconditionalTrace = ut;
			this.conditionalTrace = ct;
			this.name = "DefaultAlarmWriter";
			this.description = "DefaultAlarmWriter";
			this.port = i1;
			if (java.lang.String.instancehelper_equalsIgnoreCase(str, DefaultAlarmWriter.localHostName) || java.lang.String.instancehelper_equalsIgnoreCase(str, DefaultAlarmWriter.localHostAddress))
			{
				this.address = java.net.InetAddress.getByName(null);
			}
			else
			{
				this.address = java.net.InetAddress.getByName(str);
			}
			// i2 is the queue capacity. The two-argument constructor passes 50 and main passes 25.
			this.queue = new com.calranex.cti.util.NonResizingBlockingQueue(i2);
			this.sender = new AlarmSenderThread(this);
			this.sender.start();
		}

		public bool getEnabled()
		{
			return this.enabled;
		}

		public void close()
		{
			// Each resource is nulled after release, so a second close call skips both steps.
			// Errors from closing the socket are ignored.
			if (this.sender != null)
			{
				this.sender.I();
				this.sender = null;
			}
			if (this.socket != null)
			{
				try
				{
					this.socket.close();
				}
				catch (java.io.IOException)
				{
				}
				this.socket = null;
			}
		}

		///
		/// <exception cref="java.net.UnknownHostException"> </exception>///
		[Throws(new string[] { "java.net.UnknownHostException" })]
		public DefaultAlarmWriter(int i, string str)
			: this(i, str, 50, null, null)
		{
		}

		public void send(string str)
		{
			// Holding the instance monitor makes concurrent send calls queue their alarms one at a
			// time. An InterruptedException from put ends the call without rethrowing, and the
			// finally block still releases the lock.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (!this.getEnabled())
				{
					this.trace(this.unconditionalTrace, new java.lang.StringBuffer().append(this).append(" alarm not sent, alarmwriter is disabled").toString());
				}
				else
				{
					// The full check only traces a warning. put is still called afterwards.
					if (this.queue.isFull())
					{
						this.trace(this.unconditionalTrace, new java.lang.StringBuffer().append(this).append(" alarmwriter queue is full some alarms will be dropped").toString());
					}
					this.queue.put(str);
					this.sender.trySend();
				}
			}
			catch (java.lang.InterruptedException)
			{
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public string getName()
		{
			return this.name;
		}

		public string getDescription()
		{
			return this.description;
		}

		public void setEnabled(bool b)
		{
			this.enabled = b;
		}
 
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static void main(string[] strarr)
		{
			if (strarr.Length > 0)
			{
				try
				{
					// Port 1444 and queue capacity 25. Ten alarms are sent through a DefaultAlarm,
					// one per second, and then close is called.
					DefaultAlarmWriter defaultAlarmWriter = new DefaultAlarmWriter(1444, strarr[0], 25);
					DefaultAlarm defaultAlarm = new DefaultAlarm("TEST_SS", "TEST", 6, defaultAlarmWriter);
					ParameterList parameterList = new ParameterList("Port", ("20".ToString()));
					parameterList.addParameter("Calranex", "is the best !!");
					for (int t = 1; t <= 10; t++)
					{
						((Alarm)defaultAlarm).send(new java.lang.StringBuffer().append("startup ").append(t).toString(), parameterList);
						try
						{
							java.lang.Thread.sleep(1000L);
						}
						catch (java.lang.InterruptedException)
						{
						}
					}
					java.lang.System.@out.println("Done sending alarms");
					defaultAlarmWriter.close();
				}
				catch (java.net.UnknownHostException ex)
				{
					java.lang.System.@out.println(java.lang.Throwable.instancehelper_getMessage(ex));
				}
			}
			else
			{
				java.lang.System.@out.println("Specify name or IP of alarm service in cmd line");
			}
		}
	}
}
