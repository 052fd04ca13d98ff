/*
 * Drives the CTI client provider against a CtiManagerServer that each test starts on port 2748,
 * reading users and devices from files in a fresh temporary folder. Recorder implements any
 * callback interface through a Castle DynamicProxy, turning each void callback into a string such
 * as "DeviceAdded([SEP000000000001], 0)" and waking threads blocked in WaitFor. CtiManagerTest
 * owns the folder, the server and the last provider made by NewProvider, and Dispose closes them
 * in that order. The tests open providers, devices and lines, stop or replace the server, and
 * assert on the recorded callbacks and the result codes of thrown CCNException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Castle.DynamicProxy;
using com.calranex.cti.client;
using com.calranex.cti.protocol;
using CtiManager;
using Xunit;

namespace Calranex.Tests
{
	/// <summary>Observer of any callback interface: records each callback as "Name(args)" and takes every event.</summary>
	internal sealed class Recorder : IInterceptor
	{
		/// <summary>
		/// One generator for all recorders, so proxy types are built once and reused.
		/// </summary>
		private static readonly ProxyGenerator generator = new ProxyGenerator();
		private readonly List<string> calls = new List<string>();

		/// <summary>
		/// The proxy has no target: every interface call goes to Intercept.
		/// </summary>
		internal T As<T>() where T : class => generator.CreateInterfaceProxyWithoutTarget<T>(this);

		/// <summary>
		/// Calls that return a value are answered at once and not recorded: true for bool, 1 for
		/// int, null for any other type.
		/// </summary>
		public void Intercept(IInvocation invocation)
		{
			Type type = invocation.Method.ReturnType;
			if (type != typeof(void))
			{
				invocation.ReturnValue = type == typeof(bool) ? (object)true : type == typeof(int) ? 1 : null;
				return;
			}
			lock (calls)
			{
				// Arguments are shown as UnicodeString display names, "info" for call info, "null"
				// for null, and ToString for anything else, which is the text the tests compare.
				calls.Add(invocation.Method.Name + "(" + string.Join(", ", invocation.Arguments.Select(a => a is UnicodeString u ? u.unicodedisplayName : a is ICCNCallInfo ? "info" : a?.ToString() ?? "null")) + ")");
				// Wakes every WaitFor blocked on this list so each rechecks its match.
				Monitor.PulseAll(calls);
			}
		}

		internal string[] Calls
		{
			// Copies under the lock, so callers can enumerate while callbacks still arrive on
			// other threads.
			get { lock (calls) return calls.ToArray(); }
		}

		/// <summary>The first callback named name (or starting with name, when it has a parenthesis), waiting up to 10 s for it.</summary>
		internal string WaitFor(string name) => WaitFor(c => c.StartsWith(name.Contains("(") ? name : name + "("), name);

		/// <summary>
		/// Waits until some recorded call matches, or fails after 10 seconds listing every call
		/// seen.
		/// </summary>
		internal string WaitFor(Func<string, bool> match, string what)
		{
			// The deadline is fixed before the loop, so wakeups by other callbacks do not extend
			// the wait.
			DateTime end = DateTime.Now.AddSeconds(10);
			lock (calls)
			{
				while (true)
				{
					// Searches the whole list first, so a callback recorded before the wait began
					// is still found.
					string found = calls.FirstOrDefault(match);
					if (found != null) return found;
					TimeSpan left = end - DateTime.Now;
					if (left <= TimeSpan.Zero) throw new Xunit.Sdk.XunitException("no " + what + " in: " + string.Join("; ", calls));
					// Releases the lock while waiting and retakes it on a pulse or when the time
					// left runs out.
					Monitor.Wait(calls, left);
				}
			}
		}
	}

	/// <summary>The client settings of these tests: short timeouts and a one-second retry.</summary>
	internal sealed class TestProperties : CtiClientProperties
	{
		public string getAlarmParamName() => "Provider";
		public string getLinkDownAlarmMnemonic() => "LINKDOWN";
		public string getLinkUpAlarmMnemonic() => "LINKUP";
		public string getQueueSizeAlarmMnemonic() => "QUEUESIZE";
		public int getApplicationPriority() => 2;
		public int getCMAssignedApplicationID() => 0;
		/// <summary>
		/// RequestWithoutResponseTimesOut times a failed Open against these settings, expecting
		/// between 2.9 and 10 seconds.
		/// </summary>
		public int getCallRedirectResponseTimeout() => 5;
		public int getCtiRequestTimeout() => 5;
		public int getDesiredServerHeartbeatInterval() => 30;
		public int getJavaSocketConnectTimeout() => 5;
		public int getPeriodicWakeupInterval() => 50;
		public int getProviderOpenRequestTimeout() => 3;
		/// <summary>
		/// Set through the initializer in NewProvider; it is zero unless a test passes another
		/// count.
		/// </summary>
		internal int retryAttempts;
		public int getProviderOpenRetryAttempts() => retryAttempts;
		public int getProviderRetryInterval() => 1;
		public int getQueueSizeThreshold() => 25;
		public bool getHuntListEnabled() => false;
		public bool getPeriodicWakeupEnabled() => false;
		public bool getQueueStatsEnabled() => false;
		public java.util.Properties getMnemonicMap() => new java.util.Properties();
		public bool getTraceValue(string name) => false;
	}

	/// <summary>
	/// Every test in this collection binds port 2748, so the collection does not run alongside
	/// other collections.
	/// </summary>
	[CollectionDefinition("CTI manager", DisableParallelization = true)]
	public class CtiManagerCollection
	{
	}

	/// <summary>A provider on the stand-in CTI manager, which listens on the provider's port 2748.</summary>
	[Collection("CTI manager")]
	public abstract class CtiManagerTest : IDisposable
	{
		/// <summary>
		/// A new GUID per instance gives each test its own folder, since xUnit builds a fresh
		/// instance for every test.
		/// </summary>
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "cti-" + Guid.NewGuid().ToString("N"));
		protected readonly CtiManagerServer server;
		protected CCNProvider provider;

		protected CtiManagerTest(string devices)
		{
			Directory.CreateDirectory(folder);
			// One user, alice, whose password is secret; NewProvider always logs in as alice.
			File.WriteAllText(Path.Combine(folder, "users.txt"), "# login password\nalice secret\n");
			File.WriteAllText(Path.Combine(folder, "devices.txt"), devices);
			// The server is started in the constructor, so every test begins with a listening
			// server.
			server = NewServer();
			server.start();
		}

		/// <summary>
		/// Builds a server on the same files and port, so a test can stop the first server and
		/// bring up another, possibly after editing users.txt.
		/// </summary>
		protected CtiManagerServer NewServer() => new CtiManagerServer(Path.Combine(folder, "users.txt"), Path.Combine(folder, "devices.txt"), 2748);

		public void Dispose()
		{
			// Any exception from Close is swallowed so that the server still stops and the folder
			// is still deleted.
			try { provider?.Close(); } catch (Exception) { }
			server.stop();
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Stores the provider in the field so Dispose closes it, replacing any provider made
		/// earlier in the test.
		/// </summary>
		protected CCNProvider NewProvider(string servers, string password, int retryAttempts = 0)
		{
			provider = new CCNProvider(new CTITraceModule("TEST", null, null, new TestProperties { retryAttempts = retryAttempts }));
			provider.setServerName(servers);
			provider.setLogin("alice");
			provider.setPassword(password);
			return provider;
		}

		/// <summary>
		/// Drains the enumeration and sorts ordinally, so assertions do not depend on the order the
		/// provider returns.
		/// </summary>
		internal static string[] Names(java.util.Enumeration enumeration)
		{
			var names = new List<string>();
			while (enumeration.hasMoreElements()) names.Add(enumeration.nextElement().ToString());
			names.Sort(StringComparer.Ordinal);
			return names.ToArray();
		}
	}

	public class ProviderTests : CtiManagerTest
	{
		public ProviderTests() : base("# name type lines\nSEP000000000001 7 1001:Internal 1002\nSEP000000000002 7 2001:Internal\n")
		{
		}

		[Fact]
		public void OpenReportsTheDevicesAndLinesOfTheDevicesFileThenInService()
		{
			var events = new Recorder();
			NewProvider("127.0.0.1", "secret").Open(events.As<ICCNProviderEvents>());

			// Read without waiting: the test expects Open to have delivered these callbacks before
			// it returns.
			string[] calls = events.Calls;
			Assert.Equal("ProviderOpenCompleted(1, alice, 2)", calls.First());
			Assert.Equal("ProviderInService()", calls.Last());
			Assert.Contains("DeviceAdded([SEP000000000001], 0)", calls);
			Assert.Contains("DeviceAdded([SEP000000000002], 0)", calls);
			Assert.Equal(new[] { "[SEP000000000001]", "[SEP000000000002]" }, Names(provider.EnumerateDevices()));
			// A line with no partition is listed with nothing after the colon, as "1002:".
			Assert.Equal(new[] { "1001:Internal", "1002:" }, Names(provider.GetDevice("SEP000000000001").EnumerateLines()));
			Assert.Equal("Internal", provider.GetDevice("SEP000000000002").GetLine("2001").getPartition());
		}

		[Fact]
		public void WrongPasswordEndsOpenWithLoginFailure()
		{
			var events = new Recorder();
			// ThrowsAny also accepts subclasses of CCNException, and the result code is checked
			// separately.
			CCNException failure = Assert.ThrowsAny<CCNException>(() => NewProvider("127.0.0.1", "wrong").Open(events.As<ICCNProviderEvents>()));
			Assert.Equal(-1932787616, failure.getHResult());
			// A failed login must not reach the in-service callback.
			Assert.DoesNotContain(events.Calls, c => c.StartsWith("ProviderInService"));
		}

		[Fact]
		public void DevicesAndLinesOpenAndCloseAndProviderCloseReportsClosed()
		{
			var events = new Recorder();
			NewProvider("127.0.0.1", "secret").Open(events.As<ICCNProviderEvents>());
			var deviceEvents = new Recorder();
			var lineEvents = new Recorder();
			ICCNDevice first = provider.GetDevice("SEP000000000001");
			ICCNDevice second = provider.GetDevice("SEP000000000002");
			// Both devices share one recorder, so WaitFor matches on the device name.
			first.Open(deviceEvents.As<ICCNDeviceEvents>(), 0);
			second.Open(deviceEvents.As<ICCNDeviceEvents>(), 0);
			ICCNLine line1 = first.GetLine("1001", "Internal");
			ICCNLine line2 = second.GetLine("2001", "Internal");
			line1.Open(lineEvents.As<ICCNLineEvents>());
			line2.Open(lineEvents.As<ICCNLineEvents>());

			// In-service callbacks arrive asynchronously after Open, so each is awaited rather
			// than read at once.
			Assert.Equal("DeviceInService([SEP000000000001], 1, 0, False, 0)", deviceEvents.WaitFor("DeviceInService([SEP000000000001]"));
			Assert.Equal("DeviceInService([SEP000000000002], 1, 0, False, 0)", deviceEvents.WaitFor("DeviceInService([SEP000000000002]"));
			Assert.Equal("LineInService(1001:Internal)", lineEvents.WaitFor("LineInService(1001"));
			Assert.Equal("LineInService(2001:Internal)", lineEvents.WaitFor("LineInService(2001"));
			Assert.True(first.isOpen() && line2.isOpen());

			line1.Close();
			line2.Close();
			first.Close();
			second.Close();
			Assert.False(first.isOpen() || line1.isOpen());
			// Closing a line that is already closed throws, with this result code.
			Assert.Equal(-1932787599, Assert.ThrowsAny<CCNException>(() => line1.Close()).getHResult());

			provider.Close();
			// Closing the provider is reported through the provider callback with this argument.
			Assert.Equal("ProviderClosed(3)", events.WaitFor("ProviderClosed"));
		}

		[Fact]
		public void ProviderRetriesWhenTheCtiManagerGoesAndIsInServiceWhenItComesBack()
		{
			var events = new Recorder();
			NewProvider("127.0.0.1", "secret").Open(events.As<ICCNProviderEvents>());
			// Stopping the server drops the provider's connection, so it goes out of service and
			// starts retrying.
			server.stop();
			events.WaitFor("ProviderOutOfService");
			// While out of service, opening a device fails at once.
			Assert.Throws<OutOfServiceException>(() => provider.GetDevice("SEP000000000001").Open(new Recorder().As<ICCNDeviceEvents>(), 0));

			CtiManagerServer again = NewServer();
			again.start();
			try
			{
				DateTime end = DateTime.Now.AddSeconds(15);
				while (events.Calls.Count(c => c == "ProviderInService()") < 2 && DateTime.Now < end) Thread.Sleep(100);
				Assert.Equal(2, events.Calls.Count(c => c == "ProviderInService()"));
				// After the reconnect the provider again lists both devices from the file.
				Assert.Equal(new[] { "[SEP000000000001]", "[SEP000000000002]" }, Names(provider.EnumerateDevices()));
			}
			finally
			{
				// Closed here, before the second server stops; the later Close in Dispose is
				// swallowed if it throws.
				provider.Close();
				again.stop();
			}
		}

		[Fact]
		public void ServerListIsSplitAtCommasAndOpenGoesOnToTheNextServer()
		{
			// Nothing listens on 127.0.0.2, so the first server refuses and the provider takes the next.
			NewProvider(" 127.0.0.2 ,, 127.0.0.1 ", "secret").Open(new Recorder().As<ICCNProviderEvents>());
			// The empty entry between the two commas is skipped, and the reported name has its
			// spaces trimmed.
			Assert.Equal("127.0.0.1", provider.getCurrentServerName());
		}

		[Fact]
		public void RequestWithoutResponseTimesOut()
		{
			server.stop();
			// A bare listener on the provider port accepts connections but never answers, so the
			// open request gets no response.
			var silent = new TcpListener(IPAddress.Loopback, 2748);
			silent.Start();
			try
			{
				DateTime start = DateTime.Now;
				// The client's own TimeoutException, fully named to avoid System.TimeoutException.
				Assert.Throws<com.calranex.cti.client.TimeoutException>(() => NewProvider("127.0.0.1", "secret").Open(new Recorder().As<ICCNProviderEvents>()));
				// Open must fail after about the open request timeout and not hang past 10
				// seconds.
				Assert.InRange((DateTime.Now - start).TotalSeconds, 2.9, 10);
			}
			finally
			{
				silent.Stop();
			}
		}

		[Fact]
		public void RetryThatFailsToLogInClosesTheProviderWithLoginFailed()
		{
			var events = new Recorder();
			NewProvider("127.0.0.1", "secret").Open(events.As<ICCNProviderEvents>());
			server.stop();
			events.WaitFor("ProviderOutOfService");
			// Changes alice's password, so the provider's retry reaches the new server but cannot
			// log in.
			File.WriteAllText(Path.Combine(folder, "users.txt"), "alice changed\n");
			CtiManagerServer again = NewServer();
			again.start();
			try
			{
				// The failed retry closes the provider with this argument rather than retrying
				// again.
				Assert.Equal("ProviderClosed(101)", events.WaitFor("ProviderClosed"));
			}
			finally
			{
				again.stop();
			}
		}

		[Fact]
		public void RetriesPastTheConfiguredAttemptsCloseTheProvider()
		{
			var events = new Recorder();
			// Two retry attempts are allowed, and no server comes back, so the attempts run out.
			NewProvider("127.0.0.1", "secret", 2).Open(events.As<ICCNProviderEvents>());
			server.stop();
			// Once the attempts run out the provider closes itself with this argument.
			Assert.Equal("ProviderClosed(106)", events.WaitFor("ProviderClosed"));
		}
	}
}
