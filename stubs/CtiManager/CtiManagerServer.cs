// Stand-in for the CTI manager, the server that the provider (src/calranex/cti/client/implementation)
// connects to on port 2748. It speaks the framing and messages of com.calranex.cti.protocol,
// checks each login against a users file, serves the devices and lines of a devices file, answers
// the provider's open sequence and the opening and closing of devices and lines, and sends
// heartbeats. Start it with `mono bin/CtiManager.exe USERS DEVICES [PORT]`; tests start it
// in-process. README.md gives the two file formats.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.calranex.cti.protocol;

namespace CtiManager
{
	/// <summary>A device of the devices file and its lines.</summary>
	internal sealed class DeviceEntry
	{
		internal string name;
		internal int type;
		internal int id;
		internal readonly List<LineEntry> lines = new List<LineEntry>();
	}

	/// <summary>A line of the devices file; id is its handle when a provider opens it.</summary>
	internal sealed class LineEntry
	{
		internal DeviceEntry device;
		internal string dn;
		internal string partition;
		internal int id;
	}

	public sealed class CtiManagerServer
	{
		/// <summary>The node ID the stand-in gives every handle.</summary>
		internal const int NODE = 1;

		// Failure results: the first is the one the provider maps to a failed login.
		internal const int LOGIN_FAILED = -1932787616;
		internal const int NOT_LOGGED_IN = -1932787617;
		internal const int UNKNOWN_DEVICE = -1932787614;
		internal const int UNKNOWN_LINE = -1932787613;
		internal const int UNSUPPORTED = -1932787609;

		private readonly Dictionary<string, string> users = new Dictionary<string, string>();
		internal readonly List<DeviceEntry> devices = new List<DeviceEntry>();
		private readonly int port;
		private readonly List<Session> sessions = new List<Session>();
		private TcpListener listener;
		private int providerCount;

		public CtiManagerServer(string usersFile, string devicesFile, int port)
		{
			this.port = port;
			foreach (string[] fields in records(usersFile))
			{
				users[fields[0]] = fields.Length > 1 ? fields[1] : "";
			}
			int lineId = 0;
			foreach (string[] fields in records(devicesFile))
			{
				var device = new DeviceEntry { name = fields[0], type = int.Parse(fields[1]), id = devices.Count + 1 };
				for (int i = 2; i < fields.Length; i++)
				{
					int colon = fields[i].IndexOf(':');
					device.lines.Add(new LineEntry
					{
						device = device,
						dn = colon < 0 ? fields[i] : fields[i].Substring(0, colon),
						partition = colon < 0 ? "" : fields[i].Substring(colon + 1),
						id = ++lineId
					});
				}
				devices.Add(device);
			}
		}

		/// <summary>The non-blank lines of a file that don't start with '#', split at white space.</summary>
		private static IEnumerable<string[]> records(string file)
		{
			foreach (string line in File.ReadAllLines(file))
			{
				string text = line.Trim();
				if (text.Length > 0 && !text.StartsWith("#"))
				{
					yield return text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				}
			}
		}

		public void start()
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(accept) { IsBackground = true, Name = "CtiManager accept" }.Start();
		}

		/// <summary>Stops listening and ends every session, as a CTI manager that goes down does.</summary>
		public void stop()
		{
			listener.Stop();
			lock (sessions)
			{
				foreach (Session session in sessions.ToArray())
				{
					session.end();
				}
			}
		}

		private void accept()
		{
			try
			{
				while (true)
				{
					var session = new Session(this, listener.AcceptTcpClient());
					lock (sessions)
					{
						sessions.Add(session);
					}
					new Thread(session.run) { IsBackground = true, Name = "CtiManager session" }.Start();
				}
			}
			catch (SocketException)
			{
				// The listener was stopped.
			}
			catch (ObjectDisposedException)
			{
			}
		}

		internal void ended(Session session)
		{
			lock (sessions)
			{
				sessions.Remove(session);
			}
		}

		/// <summary>Whether the password the provider sent is the login's password, encrypted as the provider does.</summary>
		internal bool checkLogin(string login, byte[] password)
		{
			if (login == null || password == null || !users.TryGetValue(login, out string expected))
			{
				return false;
			}
			byte[] encrypted = new com.calranex.ccm.security.CCMEncryption(null).encryptPassword(expected);
			return Convert.ToBase64String(encrypted) == Convert.ToBase64String(password);
		}

		internal int nextProviderId()
		{
			return Interlocked.Increment(ref providerCount);
		}

		internal DeviceEntry device(string name)
		{
			return devices.Find(d => string.Equals(d.name, name, StringComparison.OrdinalIgnoreCase));
		}

		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("usage: CtiManager USERS DEVICES [PORT]");
				return 1;
			}
			int port = args.Length > 2 ? int.Parse(args[2]) : 2748;
			new CtiManagerServer(args[0], args[1], port).start();
			Console.WriteLine("CTI manager stand-in listening on 127.0.0.1:" + port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}

	/// <summary>One provider's connection: its login, the devices and lines it opened, its heartbeats.</summary>
	internal sealed class Session
	{
		private readonly CtiManagerServer server;
		private readonly TcpClient client;
		private readonly MessageInputStream input;
		private readonly MessageOutputStream output;
		private readonly HashSet<int> openDevices = new HashSet<int>();
		private readonly HashSet<int> openLines = new HashSet<int>();
		private string login;
		private Timer heartbeat;
		private int ending;

		internal Session(CtiManagerServer server, TcpClient client)
		{
			this.server = server;
			this.client = client;
			client.NoDelay = true;
			input = new MessageInputStream(new java.io.NativeInputStream(client.GetStream()));
			output = new MessageOutputStream(new java.io.NativeOutputStream(client.GetStream()));
		}

		internal void run()
		{
			try
			{
				while (true)
				{
					Message message;
					try
					{
						message = input.readMessage();
					}
					catch (UnknownMessageException)
					{
						continue;
					}
					if (message is Request request)
					{
						handle(request);
					}
				}
			}
			catch (Exception)
			{
				// The provider closed the connection, or the server is stopping.
			}
			end();
		}

		internal void end()
		{
			if (Interlocked.Exchange(ref ending, 1) == 1)
			{
				return;
			}
			heartbeat?.Dispose();
			client.Close();
			server.ended(this);
		}

		private void send(Message message)
		{
			lock (output)
			{
				output.write(message);
				output.flush();
			}
		}

		private void fail(Request request, int result, string description)
		{
			send(new FailureResponse(request.sequenceNumber, result, description));
		}

		private static T answer<T>(Request request) where T : Response, new()
		{
			return new T { sequenceNumber = request.sequenceNumber };
		}

		private void handle(Request request)
		{
			if (request is ProviderOpenRequest open)
			{
				providerOpen(open);
			}
			else if (login == null)
			{
				fail(request, CtiManagerServer.NOT_LOGGED_IN, "The provider is not open");
			}
			else if (request is ProviderGetCapabilitiesRequest)
			{
				var response = answer<ProviderGetCapabilitiesResponse>(request);
				response.providerCapabilitiesInfo = new ProviderCapabilitiesInfo
				{
					modifyCallingParty = true,
					allowCallRecording = true,
					allowCallMonitoring = true,
					providerCapabilityMask = 3
				};
				send(response);
			}
			else if (request is ProviderGetAllDevicesAndLinesRequest)
			{
				send(answer<ProviderGetAllDevicesAndLinesResponse>(request));
				foreach (DeviceEntry device in server.devices)
				{
					send(deviceLineInfo(device, 1));
				}
				send(new ProviderGetAllDevicesAndLinesCompletedEvent { requestId = request.sequenceNumber });
			}
			else if (request is ProviderGetSingleDeviceAndLinesRequest single)
			{
				DeviceEntry device = server.device(single.deviceName);
				if (device == null)
				{
					fail(request, CtiManagerServer.UNKNOWN_DEVICE, "No device " + single.deviceName);
					return;
				}
				send(answer<ProviderGetSingleDeviceAndLinesResponse>(request));
				send(deviceLineInfo(device, 1));
				send(new ProviderGetSingleDeviceAndLinesCompletedEvent());
			}
			else if (request is DeviceOpenRequest deviceOpen)
			{
				DeviceEntry device = server.device(deviceOpen.deviceName);
				if (device == null)
				{
					fail(request, CtiManagerServer.UNKNOWN_DEVICE, "No device " + deviceOpen.deviceName);
					return;
				}
				lock (openDevices)
				{
					openDevices.Add(device.id);
				}
				var response = answer<DeviceOpenResponse>(request);
				response.deviceCallManagerID = CtiManagerServer.NODE;
				response.deviceID = device.id;
				send(response);
				send(new DeviceInServiceEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, locale = 1 });
			}
			else if (request is DeviceCloseRequest deviceClose)
			{
				bool wasOpen;
				lock (openDevices)
				{
					wasOpen = openDevices.Remove(deviceClose.deviceID);
				}
				if (wasOpen)
				{
					send(answer<DeviceCloseResponse>(request));
				}
				else
				{
					fail(request, CtiManagerServer.UNKNOWN_DEVICE, "Device " + deviceClose.deviceID + " is not open");
				}
			}
			else if (request is LineOpenRequest lineOpen)
			{
				DeviceEntry device = server.device(lineOpen.deviceName);
				LineEntry line = device?.lines.Find(l => l.dn == lineOpen.lineName && l.partition == (lineOpen.partition ?? ""));
				if (line == null)
				{
					fail(request, CtiManagerServer.UNKNOWN_LINE, "No line " + lineOpen.lineName + ":" + lineOpen.partition + " on " + lineOpen.deviceName);
					return;
				}
				lock (openLines)
				{
					openLines.Add(line.id);
				}
				var response = answer<LineOpenResponse>(request);
				response.lineCallManagerID = CtiManagerServer.NODE;
				response.lineID = line.id;
				send(response);
				send(new LineInServiceEvent { lineCallManagerID = CtiManagerServer.NODE, lineID = line.id });
			}
			else if (request is LineCloseRequest lineClose)
			{
				bool wasOpen;
				lock (openLines)
				{
					wasOpen = openLines.Remove(lineClose.lineID);
				}
				if (wasOpen)
				{
					send(answer<LineCloseResponse>(request));
				}
				else
				{
					fail(request, CtiManagerServer.UNKNOWN_LINE, "Line " + lineClose.lineID + " is not open");
				}
			}
			else
			{
				fail(request, CtiManagerServer.UNSUPPORTED, "The CTI manager stand-in does not handle " + request.GetType().Name);
			}
		}

		/// <summary>
		/// Checks the login, answers with the heartbeat periods, starts sending heartbeats and
		/// reports the open completed with the number of devices the provider controls.
		/// </summary>
		private void providerOpen(ProviderOpenRequest request)
		{
			if (!server.checkLogin(request.userName, request.password))
			{
				fail(request, CtiManagerServer.LOGIN_FAILED, "Login failed for user " + request.userName);
				return;
			}
			login = request.userName;
			int providerId = server.nextProviderId();
			int serverHeartbeat = request.desiredServerHeartbeatTime > 0 ? request.desiredServerHeartbeatTime : 30;
			var response = answer<ProviderOpenResponse>(request);
			response.serverHeartbeat = serverHeartbeat;
			response.clientHeartbeat = 30;
			response.providerId = providerId;
			send(response);
			heartbeat = new Timer(_ =>
			{
				try
				{
					send(new Heartbeat());
				}
				catch (Exception)
				{
					end();
				}
			}, null, serverHeartbeat * 1000, serverHeartbeat * 1000);
			send(new ProviderOpenCompletedEvent
			{
				providerId = providerId,
				loginUserName = new UnicodeString { unicodedisplayName = login },
				totalControllableDevices = server.devices.Count,
				providerInfoString = "CTI manager stand-in",
				daysUntilPasswordExpiry = -1
			});
		}

		/// <summary>A device's information and lines, as registered, in the user's control list (bit 1).</summary>
		private static DeviceLineInfoEvent deviceLineInfo(DeviceEntry device, int controlModeBitMap)
		{
			var lines = new LineInfo[device.lines.Count];
			for (int i = 0; i < lines.Length; i++)
			{
				LineEntry line = device.lines[i];
				lines[i] = new LineInfo { name = line.dn, partition = line.partition, instance = i + 1, displayName = line.dn, asciiLabel = line.dn, maxCalls = 4, busyTrigger = 2 };
			}
			return new DeviceLineInfoEvent
			{
				deviceName = device.name,
				eventContent = 3,
				controlModeBitMap = controlModeBitMap,
				deviceRegistrationStatus = 1,
				deviceInfoStatic = new DeviceInfoStatic { deviceType = device.type, deviceId = device.id, deviceTypeName = device.type.ToString() },
				deviceInfoDynamic = new DeviceInfoDynamic { locale = 1, altScript = "" },
				deviceRegistrationInfo = new DeviceRegistrationInfo { ipV4Addr = 0x0100007f, mediaTermination = 1, CtiControllable = 1, unicodeLoginUserID = new UnicodeString { unicodedisplayName = "" } },
				lineInfo = lines
			};
		}
	}
}
