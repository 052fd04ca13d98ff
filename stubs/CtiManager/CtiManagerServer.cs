// Stand-in for the CTI manager, the server that the provider (src/calranex/cti/client/implementation)
// connects to on port 2748. It speaks the framing and messages of com.calranex.cti.protocol,
// checks each login against a users file, serves the devices and lines of a devices file, answers
// the provider's open sequence and the opening and closing of devices and lines, sends
// heartbeats, and keeps the calls between the lines (Calls.cs). Start it with
// `mono bin/CtiManager.exe USERS DEVICES [PORT [PKCS12 PASSWORD]]`; tests start it in-process. README.md gives the
// two file formats.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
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
		internal bool dnd;
		// Where a device that registered its media (a CTI port) takes RTP, and its first payload type.
		internal string rtpAddress;
		internal int rtpPort;
		internal int payloadType;
		// A remote device's (a mobile's) remote destinations, in the order they were added.
		internal readonly List<RemoteDestinationInfo> remoteDestinations = new List<RemoteDestinationInfo>();
		internal readonly List<LineEntry> lines = new List<LineEntry>();
		internal readonly List<Session> openedBy = new List<Session>();
	}

	/// <summary>
	/// A line of the devices file; id is its handle when a provider opens it. It keeps its forward-all
	/// destination and message waiting lamp as the provider sets them.
	/// </summary>
	internal sealed class LineEntry
	{
		internal DeviceEntry device;
		internal string dn;
		internal string partition;
		internal string pickupGroup;
		internal int instance;
		internal int id;
		internal string forwardAll;
		internal int messageWaitingLamp = 1;
		// An intercom line's configured target, and the target it calls now; null for other lines.
		internal string defaultIntercomTarget;
		internal string intercomTarget;
		internal readonly List<Session> openedBy = new List<Session>();
	}

	public sealed class CtiManagerServer
	{
		/// <summary>The node ID the stand-in gives every handle.</summary>
		internal const int NODE = 1;
		// DEVICETYPE of a remote device, whose remote destinations the devices file leaves empty
		internal const int REMOTE_DEVICE = 635;

		// Failure results: the first is the one the provider maps to a failed login.
		internal const int LOGIN_FAILED = -1932787616;
		internal const int PROVIDER_NOT_OPEN = -1932787615;
		internal const int CANNOT_OPEN_DEVICE = -1932787647;
		internal const int DEVICE_NOT_OPEN = -1932787686;
		internal const int UNDEFINED_LINE = -1932787707;
		internal const int INVALID_LINE_HANDLE = -1932787599;
		internal const int UNRECOGNIZABLE_PDU = -1932787631;

		private readonly Dictionary<string, string> users = new Dictionary<string, string>();
		internal readonly List<DeviceEntry> devices = new List<DeviceEntry>();
		internal readonly List<string> parkDNs = new List<string>();
		// The number that records calls; null when the devices file names none.
		internal string recorderDN;
		internal readonly CallTable calls;
		private readonly int port;
		private readonly List<Session> sessions = new List<Session>();
		private TcpListener listener;
		private TcpListener tlsListener;
		private X509Certificate2 tlsCertificate;
		private Org.BouncyCastle.X509.X509Certificate tlsIssuer;
		private int providerCount;

		public CtiManagerServer(string usersFile, string devicesFile, int port)
		{
			this.port = port;
			calls = new CallTable(this);
			foreach (string[] fields in records(usersFile))
			{
				users[fields[0]] = fields.Length > 1 ? fields[1] : "";
			}
			int lineId = 0;
			foreach (string[] fields in records(devicesFile))
			{
				if (fields[0] == "park")
				{
					parkDNs.AddRange(fields.Skip(1));
					continue;
				}
				if (fields[0] == "recorder")
				{
					recorderDN = fields[1];
					continue;
				}
				var device = new DeviceEntry { name = fields[0], type = int.Parse(fields[1]), id = devices.Count + 1 };
				for (int i = 2; i < fields.Length; i++)
				{
					// DN[:PARTITION][/PICKUPGROUP][>INTERCOMTARGET]
					string[] lineAndTarget = fields[i].Split('>');
					string[] dnAndGroup = lineAndTarget[0].Split('/');
					string[] dnAndPartition = dnAndGroup[0].Split(':');
					device.lines.Add(new LineEntry
					{
						device = device,
						dn = dnAndPartition[0],
						partition = dnAndPartition.Length > 1 ? dnAndPartition[1] : "",
						pickupGroup = dnAndGroup.Length > 1 ? dnAndGroup[1] : null,
						defaultIntercomTarget = lineAndTarget.Length > 1 ? lineAndTarget[1] : null,
						intercomTarget = lineAndTarget.Length > 1 ? lineAndTarget[1] : null,
						instance = i - 1,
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
			new Thread(() => accept(listener, null)) { IsBackground = true, Name = "CtiManager accept" }.Start();
		}

		/// <summary>
		/// Also listens for TLS on tlsPort, with the certificate and key of a PKCS#12 file whose
		/// chain holds its issuer; a provider must show a certificate of that issuer.
		/// </summary>
		public void startTls(string pkcs12File, string password, int tlsPort)
		{
			var store = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
			using (FileStream file = File.OpenRead(pkcs12File))
			{
				store.Load(file, password.ToCharArray());
			}
			Org.BouncyCastle.Pkcs.X509CertificateEntry[] chain = store.GetCertificateChain(store.Aliases.First(a => store.IsKeyEntry(a)));
			tlsIssuer = chain[chain.Length - 1].Certificate;
			tlsCertificate = new X509Certificate2(File.ReadAllBytes(pkcs12File), password, X509KeyStorageFlags.Exportable);
			tlsListener = new TcpListener(IPAddress.Loopback, tlsPort);
			tlsListener.Start();
			new Thread(() => accept(tlsListener, tlsCertificate)) { IsBackground = true, Name = "CtiManager accept TLS" }.Start();
		}

		/// <summary>Whether the provider's certificate was issued by the issuer of the stand-in's own.</summary>
		private bool issuedByOurIssuer(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			if (certificate == null)
			{
				return false;
			}
			var parser = new Org.BouncyCastle.X509.X509CertificateParser();
			try
			{
				parser.ReadCertificate(certificate.GetRawCertData()).Verify(tlsIssuer.GetPublicKey());
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>Stops listening and ends every session, as a CTI manager that goes down does.</summary>
		public void stop()
		{
			listener.Stop();
			tlsListener?.Stop();
			lock (sessions)
			{
				foreach (Session session in sessions.ToArray())
				{
					session.end();
				}
			}
		}

		private void accept(TcpListener from, X509Certificate2 certificate)
		{
			try
			{
				while (true)
				{
					TcpClient client = from.AcceptTcpClient();
					new Thread(() =>
					{
						Stream stream = client.GetStream();
						if (certificate != null)
						{
							var ssl = new SslStream(stream, false, issuedByOurIssuer);
							try
							{
								ssl.AuthenticateAsServer(certificate, true, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
							}
							catch (Exception)
							{
								client.Close();
								return;
							}
							stream = ssl;
						}
						var session = new Session(this, client, stream);
						lock (sessions)
						{
							sessions.Add(session);
						}
						session.run();
					}) { IsBackground = true, Name = "CtiManager session" }.Start();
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

		internal LineEntry line(int id)
		{
			return devices.SelectMany(d => d.lines).FirstOrDefault(l => l.id == id);
		}

		/// <summary>The line a number reaches: the first line with that directory number.</summary>
		internal LineEntry lineByDN(string dn)
		{
			return devices.SelectMany(d => d.lines).FirstOrDefault(l => l.dn == dn);
		}

		/// <summary>Sends an event to every provider that has the line open.</summary>
		internal void toLine(LineEntry line, Event e) => toEach(line.openedBy, e);

		/// <summary>Sends an event to every provider.</summary>
		internal void toAll(Event e) => toEach(sessions, e);

		/// <summary>Sends an event to every provider that has the device open.</summary>
		internal void toDevice(DeviceEntry device, Event e) => toEach(device.openedBy, e);

		private static void toEach(List<Session> list, Event e)
		{
			Session[] each;
			lock (list)
			{
				each = list.ToArray();
			}
			foreach (Session session in each)
			{
				session.sendEvent(e);
			}
		}

		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("usage: CtiManager USERS DEVICES [PORT [PKCS12 PASSWORD]]");
				return 1;
			}
			int port = args.Length > 2 ? int.Parse(args[2]) : 2748;
			var server = new CtiManagerServer(args[0], args[1], port);
			server.start();
			Console.WriteLine("CTI manager stand-in listening on 127.0.0.1:" + port);
			if (args.Length > 4)
			{
				server.startTls(args[3], args[4], port + 1);
				Console.WriteLine("and for TLS on 127.0.0.1:" + (port + 1) + " with the certificate of " + args[3]);
			}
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
		private readonly List<DeviceEntry> openDevices = new List<DeviceEntry>();
		private readonly List<LineEntry> openLines = new List<LineEntry>();
		private string login;
		private Timer heartbeat;
		private int ending;

		internal Session(CtiManagerServer server, TcpClient client, Stream stream)
		{
			this.server = server;
			this.client = client;
			client.NoDelay = true;
			input = new MessageInputStream(new java.io.NativeInputStream(stream));
			output = new MessageOutputStream(new java.io.NativeOutputStream(stream));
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

		/// <summary>Ends the session: its devices and lines close, the connection closes.</summary>
		internal void end()
		{
			if (Interlocked.Exchange(ref ending, 1) == 1)
			{
				return;
			}
			heartbeat?.Dispose();
			lock (openDevices)
			{
				foreach (DeviceEntry device in openDevices.ToArray())
				{
					close(device);
				}
			}
			lock (openLines)
			{
				foreach (LineEntry line in openLines.ToArray())
				{
					close(line);
				}
			}
			client.Close();
			server.ended(this);
		}

		internal void send(Message message)
		{
			lock (output)
			{
				output.write(message);
				output.flush();
			}
		}

		/// <summary>Sends an event; a provider that went away just misses it.</summary>
		internal void sendEvent(Event e)
		{
			try
			{
				send(e);
			}
			catch (Exception)
			{
			}
		}

		internal void fail(Request request, int result, string description)
		{
			send(new FailureResponse(request.sequenceNumber, result, description));
		}

		/// <summary>The device of that name, or null once the request has been failed for want of it.</summary>
		private DeviceEntry deviceOrFail(Request request, string name)
		{
			DeviceEntry device = server.device(name);
			if (device == null)
			{
				fail(request, CtiManagerServer.CANNOT_OPEN_DEVICE, "No device " + name);
			}
			return device;
		}

		/// <summary>Marks the device open by this provider, which hears its events from now on.</summary>
		private void markOpen(DeviceEntry device)
		{
			lock (openDevices)
			{
				openDevices.Add(device);
			}
			lock (device.openedBy)
			{
				device.openedBy.Add(this);
			}
		}

		internal static T answer<T>(Request request) where T : Response, new()
		{
			return new T { sequenceNumber = request.sequenceNumber };
		}

		/// <summary>The line this provider opened under the handle id, or null.</summary>
		internal LineEntry openLine(int id)
		{
			lock (openLines)
			{
				return openLines.Find(l => l.id == id);
			}
		}

		private DeviceEntry openDevice(int id)
		{
			lock (openDevices)
			{
				return openDevices.Find(d => d.id == id);
			}
		}

		private void close(DeviceEntry device)
		{
			lock (openDevices)
			{
				openDevices.Remove(device);
			}
			// A device that registered its media gives the registration up as it closes.
			device.rtpAddress = null;
			device.rtpPort = 0;
			lock (device.openedBy)
			{
				device.openedBy.Remove(this);
			}
		}

		private void close(LineEntry line)
		{
			lock (openLines)
			{
				openLines.Remove(line);
			}
			lock (line.openedBy)
			{
				line.openedBy.Remove(this);
			}
		}

		private void handle(Request request)
		{
			if (request is ProviderOpenRequest open)
			{
				providerOpen(open);
			}
			else if (login == null)
			{
				fail(request, CtiManagerServer.PROVIDER_NOT_OPEN, "The provider is not open");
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
				DeviceEntry device = deviceOrFail(request, single.deviceName);
				if (device == null)
				{
					return;
				}
				send(answer<ProviderGetSingleDeviceAndLinesResponse>(request));
				send(deviceLineInfo(device, 1));
				send(new ProviderGetSingleDeviceAndLinesCompletedEvent());
			}
			else if (request is DeviceOpenRequest deviceOpen)
			{
				DeviceEntry device = deviceOrFail(request, deviceOpen.deviceName);
				if (device == null)
				{
					return;
				}
				markOpen(device);
				var response = answer<DeviceOpenResponse>(request);
				response.deviceCallManagerID = CtiManagerServer.NODE;
				response.deviceID = device.id;
				send(response);
				send(new DeviceInServiceEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, locale = 1, dndStatus = device.dnd });
			}
			else if (request is DeviceRemoteDestinationRequest destination)
			{
				DeviceEntry device = deviceOrFail(request, destination.deviceName);
				if (device == null)
				{
					return;
				}
				// 1 add, 2 remove, 3 update (name, number, active), 4 set active; the others are
				// found by number.
				lock (device.remoteDestinations)
				{
					RemoteDestinationInfo found = device.remoteDestinations.Find(d => d.remoteDestinationNumber == destination.number);
					if (destination.operation == 1)
					{
						device.remoteDestinations.Add(new RemoteDestinationInfo { remoteDestinationName = new UnicodeString { unicodedisplayName = destination.name }, remoteDestinationNumber = destination.number, isActiveRD = destination.active });
					}
					else if (found == null)
					{
						fail(request, CtiManagerServer.UNDEFINED_LINE, "No remote destination " + destination.number + " on " + destination.deviceName);
						return;
					}
					else if (destination.operation == 2)
					{
						device.remoteDestinations.Remove(found);
					}
					else
					{
						if (destination.operation == 3)
						{
							found.remoteDestinationName = new UnicodeString { unicodedisplayName = destination.newName ?? found.remoteDestinationName.unicodedisplayName };
							found.remoteDestinationNumber = destination.newNumber ?? found.remoteDestinationNumber;
						}
						found.isActiveRD = destination.active;
					}
				}
				send(answer<DeviceRemoteDestinationResponse>(request));
				// Every provider hears the device's new destinations.
				server.toAll(deviceLineInfo(device, 1));
			}
			else if (request is DeviceRegisterRequest register)
			{
				DeviceEntry device = deviceOrFail(request, register.deviceName);
				if (device == null)
				{
					return;
				}
				markOpen(device);
				device.rtpAddress = register.ipV4Address;
				device.rtpPort = register.rtpPort;
				device.payloadType = register.mediaCapabilities != null && register.mediaCapabilities.Length > 0 ? register.mediaCapabilities[0].payloadType : 4;
				var response = answer<DeviceRegisterResponse>(request);
				response.deviceCallManagerID = CtiManagerServer.NODE;
				response.deviceID = device.id;
				send(response);
				send(new DeviceInServiceEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, locale = 1, dndStatus = device.dnd });
			}
			else if (request is DeviceRequest deviceRequest)
			{
				DeviceEntry device = openDevice(deviceRequest.deviceID);
				if (device == null)
				{
					fail(request, CtiManagerServer.DEVICE_NOT_OPEN, "Device " + deviceRequest.deviceID + " is not open");
				}
				else if (request is DeviceCloseRequest)
				{
					close(device);
					send(answer<DeviceCloseResponse>(request));
				}
				else if (request is DeviceDataPassThroughRequest data)
				{
					// The phone answers the data it was sent with the same bytes.
					var response = answer<DeviceDataPassThroughResponse>(request);
					response.data = data.data;
					send(response);
				}
				else if (request is DeviceSnapshotRequest)
				{
					send(answer<DeviceSnapshotResponse>(request));
					send(new DeviceSnapshotCompletedEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id });
				}
				else if (request is DeviceSetDNDRequest dnd)
				{
					device.dnd = dnd.dndStatus;
					send(answer<DeviceSetDNDResponse>(request));
					server.toDevice(device, new DeviceDNDChangedEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, dndStatus = device.dnd });
				}
				else
				{
					unsupported(request);
				}
			}
			else if (request is LineOpenRequest lineOpen)
			{
				DeviceEntry device = server.device(lineOpen.deviceName);
				LineEntry line = device?.lines.Find(l => l.dn == lineOpen.lineName && l.partition == (lineOpen.partition ?? ""));
				if (line == null)
				{
					fail(request, CtiManagerServer.UNDEFINED_LINE, "No line " + lineOpen.lineName + ":" + lineOpen.partition + " on " + lineOpen.deviceName);
					return;
				}
				lock (openLines)
				{
					openLines.Add(line);
				}
				lock (line.openedBy)
				{
					line.openedBy.Add(this);
				}
				var response = answer<LineOpenResponse>(request);
				response.lineCallManagerID = CtiManagerServer.NODE;
				response.lineID = line.id;
				send(response);
				send(new LineInServiceEvent { lineCallManagerID = CtiManagerServer.NODE, lineID = line.id });
			}
			else if (request is LineCloseRequest lineClose)
			{
				LineEntry line = openLine(lineClose.lineID);
				if (line == null)
				{
					fail(request, CtiManagerServer.INVALID_LINE_HANDLE, "Line " + lineClose.lineID + " is not open");
					return;
				}
				close(line);
				send(answer<LineCloseResponse>(request));
			}
			else if (!server.calls.handle(this, request))
			{
				unsupported(request);
			}
		}

		private void unsupported(Request request)
		{
			fail(request, CtiManagerServer.UNRECOGNIZABLE_PDU, "The CTI manager stand-in does not handle " + request.GetType().Name);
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
				lines[i] = new LineInfo { name = line.dn, partition = line.partition, instance = line.instance, displayName = line.dn, asciiLabel = line.dn, maxCalls = 4, busyTrigger = 2, pickupGroupNumber = line.pickupGroup, isIntercom = line.defaultIntercomTarget != null, intercomTargetNumber = line.defaultIntercomTarget, intercomTargetAsciiLabel = line.defaultIntercomTarget, intercomTargetUnicodeLabel = line.defaultIntercomTarget };
			}
			return new DeviceLineInfoEvent
			{
				deviceName = device.name,
				// 1 device and 2 line information, 16 the remote destinations of a remote device
				eventContent = device.type == CtiManagerServer.REMOTE_DEVICE ? 3 | 16 : 3,
				controlModeBitMap = controlModeBitMap,
				deviceRegistrationStatus = 1,
				deviceInfoStatic = new DeviceInfoStatic { deviceType = device.type, deviceId = device.id, deviceTypeName = device.type.ToString() },
				deviceInfoDynamic = new DeviceInfoDynamic { locale = 1, altScript = "" },
				deviceRegistrationInfo = new DeviceRegistrationInfo { ipV4Addr = 0x0100007f, mediaTermination = 1, CtiControllable = 1, unicodeLoginUserID = new UnicodeString { unicodedisplayName = "" } },
				lineInfo = lines,
				remoteDestinationsInfo = device.remoteDestinations.Count == 0 ? null : device.remoteDestinations.ToArray()
			};
		}
	}
}
