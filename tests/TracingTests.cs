/*
 * Checks two trace writers. The syslog test runs SyslogTraceWriter's own main through Program.Run,
 * pointed at a local UDP listener, and expects one datagram for each level it sends. The log file
 * test registers a module named TEST with subcomponent SUB, writes 120 lines through a level-7
 * trace while a disabled level-6 trace writes nothing, and checks the two files the writer rolls
 * over between.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using com.calranex.services.tracing;
using com.calranex.services.tracing.implementation;
using Xunit;

namespace Calranex.Tests
{
	public class TracingTests
	{
		/// <summary>
		/// Minimal module: gives only the name that appears after % in each trace line.
		/// </summary>
		private sealed class Module : java.lang.Object, TraceModule
		{
			public string getTraceModuleName() => "TEST";
			public TraceManager getTraceManager() => null;
		}

		[Fact]
		public void SyslogWriterSendsEachLineOfItsLevelsAsADatagram()
		{
			using (var listener = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
			{
				int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
				// Passes the listener's port and the loopback address to the writer's main.
				string output = Program.Run("com.calranex.services.tracing.SyslogTraceWriter", port.ToString(), "127.0.0.1");
				// The main prints eight lines to System.out, which Program.Run captures.
				Assert.Equal(8, output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
				// Five seconds per datagram, so a missing datagram fails instead of blocking the
				// test.
				listener.Client.ReceiveTimeout = 5000;
				// The writer is made at level 5, so levels 0 to 5 go out and 6 and 7 do not.
				for (int level = 0; level <= 5; level++)
				{
					IPEndPoint from = null;
					string datagram = Encoding.UTF8.GetString(listener.Receive(ref from));
					// Datagrams must arrive in level order, each exactly this text, ending with a
					// NUL character.
					Assert.Equal(level + ": May 26 14:41:46.537 PDT %TEST-TESTIMPL-" + level + "-UNK:SyslogTraceWriter: Hello World\0", datagram);
				}
				listener.Client.ReceiveTimeout = 300;
				// A receive that times out throws SocketException, showing no datagram was sent
				// for levels 6 and 7.
				Assert.Throws<SocketException>(() => { IPEndPoint from = null; listener.Receive(ref from); });
			}
		}

		[Fact]
		public void LogFileWriterGetsEnabledTracesAndRollsOverAtTheSizeLimit()
		{
			string dir = Path.Combine(Path.GetTempPath(), "trace-" + Guid.NewGuid().ToString("N"));
			var writers = new TraceWriterManagerImpl();
			// Writes files named trace1.log, trace2.log and so on in dir, rolling over at the
			// 10240-byte limit.
			var logFile = new LogFileTraceWriter(dir, null, "trace", "log", 3, 10240, 7, true);
			writers.addTraceWriter(logFile);
			TraceManager manager = TraceManagerFactory.registerModule(new Module(), new[] { "SUB" }, writers);
			ConditionalTrace debug = manager.getConditionalTrace("SUB", 7);
			ConditionalTrace off = manager.getConditionalTrace("SUB", 6);
			// Disabled, so its println must not reach any file.
			off.disable();
			off.println("never written");
			for (int i = 0; i < 120; i++)
			{
				// Each line holds at least 87 characters, so 120 of them pass 10240 bytes and
				// force a second file.
				debug.println("MNEM", "line " + i + " " + new string('x', 80));
			}
			logFile.setLogFileTraceWriteThread(false);
			logFile.close();

			string first = File.ReadAllText(Path.Combine(dir, "trace1.log"));
			string second = File.ReadAllText(Path.Combine(dir, "trace2.log"));
			// Each line starts with the level, a timestamp with milliseconds and a zone, then
			// %MODULE-SUB-LEVEL-MNEMONIC:.
			Assert.Matches(@"^7: \w{3} \d\d \d\d:\d\d:\d\d\.\d{3} \S+ %TEST-SUB-7-MNEM:line 0 x{80}\n", first);
			// The first file must stop near the limit: at most 10240 - 1024 + 200 = 9416 bytes.
			Assert.True(new FileInfo(Path.Combine(dir, "trace1.log")).Length <= 10240 - 1024 + 200);
			Assert.Contains("line 119 ", second);
			Assert.DoesNotContain("never written", first + second);
			// Exactly 120 newlines across both files: every line is written once and none is split
			// or lost.
			Assert.Equal(120, (first + second).Split('\n').Length - 1);
			Directory.Delete(dir, true);
		}
	}
}
