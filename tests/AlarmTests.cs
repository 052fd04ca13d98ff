/*
 * Tests the alarm client by having a local TcpListener stand in for the alarm service and
 * checking, as text, the XML alarms that arrive on it. One test runs Program.Run with the
 * DefaultAlarmWriter class name and a host, and expects ten startup alarms. Another runs it
 * without a host and expects the usage message. A third checks that a writer whose first connect
 * met a closed port connects again for the next alarm. Receive runs on a task, so the listener
 * accepts while the code under test sends.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using com.calranex.services.alarm;
using Xunit;

namespace Calranex.Tests
{
	public class AlarmTests
	{
		/// <summary>
		/// This is a regex fragment, not literal text: it matches a ParamList of exactly two Param
		/// elements, each either Port 20 or the Calranex one, so the order of the two is not fixed.
		/// </summary>
		private const string Params = "<ParamList>(<Param Name=\"Port\" Value=\"20\"></Param>|<Param Name=\"Calranex\" Value=\"is the best !!\"></Param>){2}</ParamList>";

		// Reads what arrives on one connection until `count` alarms have ended, it closes or
		// nothing comes for 5 s.
		private static Task<string> Receive(TcpListener listener, int count) => Task.Run(() =>
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				client.ReceiveTimeout = 5000;
				var text = new StringBuilder();
				var buf = new byte[4096];
				// The loop counts closing Alarm tags before each read and stops once count are in,
				// or when Read returns 0 because the sender closed. The 5 s ReceiveTimeout ends a
				// stalled read with the IOException, which is caught so that the text so far is
				// still returned.
				try { for (int n; Regex.Matches(text.ToString(), "</Alarm>").Count < count && (n = client.GetStream().Read(buf, 0, buf.Length)) > 0;) text.Append(Encoding.UTF8.GetString(buf, 0, n)); }
				catch (IOException) { }
				return text.ToString();
			}
		});

		[Fact]
		public void MainSendsTenStartupAlarmsToPort1444()
		{
			// Port 1444 is not passed to Program.Run, so this test relies on the program sending
			// there when given only a host.
			var listener = new TcpListener(IPAddress.Loopback, 1444);
			listener.Start();
			try
			{
				Task<string> received = Receive(listener, 10);
				Assert.Equal("Done sending alarms\n", Program.Run("com.calranex.services.alarm.DefaultAlarmWriter", "127.0.0.1"));
				Assert.True(received.Wait(5000), "no connection");
				// The pattern is anchored at both ends, so the whole received text must be exactly
				// ten such alarms, with nothing before, between or after them.
				Match m = Regex.Match(received.Result, "^(<Alarm Name=\"startup (?<n>\\d+)\" Severity=\"6\"><Facility>TEST</Facility><SubFacility>TEST_SS</SubFacility>" + Params + "</Alarm>){10}$");
				Assert.True(m.Success, received.Result);
				// A group repeated by {10} keeps one Capture per repetition, so this checks that
				// the startup numbers arrive as 1 to 10 in order.
				Assert.Equal("1 2 3 4 5 6 7 8 9 10", string.Join(" ", m.Groups["n"].Captures.Cast<Capture>().Select(c => c.Value)));
			}
			finally
			{
				listener.Stop();
			}
		}

		[Fact]
		public void MainPrintsUsageWithoutAnAlarmService()
		{
			Assert.Equal("Specify name or IP of alarm service in cmd line\n", Program.Run("com.calranex.services.alarm.DefaultAlarmWriter"));
		}

		[Fact]
		public void AlarmAfterAFailedConnectConnectsAnew()
		{
			// Binding to port 0 takes a free port, and stopping straight away leaves nothing
			// listening on it, so the first alarm's connect fails.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var writer = new DefaultAlarmWriter(port, "127.0.0.1", 5);
			Alarm alarm = new AlarmManager("JTAPI", writer, null, null).createAlarm("CTIIMPL", 3);
			alarm.send("JtapiLinkDown", "Description", "dropped");
			// Waits before listening again, so the first alarm meets the closed port rather than
			// the new listener.
			System.Threading.Thread.Sleep(1000);
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			try
			{
				Task<string> received = Receive(listener, 1);
				alarm.send("JtapiLinkDown", "Description", "sent");
				Assert.True(received.Wait(5000), "no connection");
				// Only the second alarm is expected, as the whole received text; the one sent
				// while nothing listened does not arrive.
				Assert.Equal("<Alarm Name=\"JtapiLinkDown\" Severity=\"3\"><Facility>JTAPI</Facility><SubFacility>CTIIMPL</SubFacility><ParamList><Param Name=\"Description\" Value=\"sent\"></Param></ParamList></Alarm>", received.Result);
			}
			finally
			{
				// The writer is closed before the listener is stopped, even when an assertion
				// failed.
				writer.close();
				listener.Stop();
			}
		}
	}
}
