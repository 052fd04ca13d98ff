/*
 * Tests the JTAPI layer in-process and through its command-line tools. The version, encryption and
 * hash tools and the example program run through Program.Run, the example runs once more as a
 * separate mono process with a rewritten jtapi.ini, and the provider is also opened directly
 * through JtapiPeerFactory. The nested Events class collects provider and terminal events under a
 * lock and lets a test block until an event of a given type arrives. OpenProvider uses it to wait
 * for ProvInServiceEv before returning, and the test that opens a provider shuts it down in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony;
using javax.telephony.events;
using Xunit;
using Assert = Xunit.Assert;

namespace Calranex.Tests
{
	/// <summary>The JTAPI layer: the peer, its provider on the stand-in CTI manager, the tools and jtapi.ini.</summary>
	[Collection("CTI manager")]
	public class JtapiTests : CtiManagerTest
	{
		/// <summary>
		/// SEP000000000001 carries 1001 and 1002, and SEP000000000002 carries 2001, matching the
		/// lists the example program prints.
		/// </summary>
		public JtapiTests() : base("SEP000000000001 7 1001 1002\nSEP000000000002 7 2001\n")
		{
		}

		/// <summary>Takes provider and terminal events, by class name, and waits for them.</summary>
		private sealed class Events : java.lang.Object, ProviderObserver, TerminalObserver
		{
			/// <summary>
			/// The list is both the event store and the monitor object: Add pulses it and WaitFor
			/// waits on it, so every access is made under lock(events).
			/// </summary>
			private readonly List<Ev> events = new List<Ev>();

			/// <summary>
			/// Observer callbacks append whole batches in the order they are delivered.
			/// </summary>
			public void providerChangedEvent(ProvEv[] list) => Add(list);
			public void terminalChangedEvent(TermEv[] list) => Add(list);

			private void Add(Ev[] list)
			{
				lock (events)
				{
					events.AddRange(list);
					Monitor.PulseAll(events);
				}
			}

			/// <summary>
			/// WaitFor scans every event received so far, including those from before the call, so
			/// an event that has already arrived is found at once. It does not remove what it
			/// returns, so a second WaitFor for the same type returns the same event unless match
			/// tells them apart.
			/// </summary>
			internal T WaitFor<T>(Func<T, bool> match = null) where T : class
			{
				// The ten-second deadline covers the whole wait, not each wakeup.
				DateTime end = DateTime.Now.AddSeconds(10);
				lock (events)
				{
					while (true)
					{
						T found = events.OfType<T>().FirstOrDefault(e => match == null || match(e));
						if (found != null) return found;
						if (DateTime.Now >= end) throw new Xunit.Sdk.XunitException("no " + typeof(T).Name + " in: " + string.Join(", ", events));
						// Monitor.Wait releases the lock until Add pulses or the remaining time
						// passes, and the loop then scans again.
						Monitor.Wait(events, end - DateTime.Now);
					}
				}
			}

			/// <summary>
			/// Count does not wait; it counts what has arrived so far.
			/// </summary>
			internal int Count<T>()
			{
				lock (events) return events.OfType<T>().Count();
			}
		}

		private static Provider OpenProvider(Events events)
		{
			// The provider string is the server followed by semicolon-separated login and passwd.
			Provider provider = JtapiPeerFactory.getJtapiPeer(null).getProvider("127.0.0.1;login=alice;passwd=secret");
			provider.addObserver(events);
			// The observer is added before waiting, and WaitFor also finds an in-service event
			// that arrived before this line.
			events.WaitFor<ProvInServiceEv>();
			return provider;
		}

		[Fact]
		public void VersionToolPrintsVersionHelpIniParametersAndManifest()
		{
			string version = "Calranex JTAPI version " + new com.calranex.cti.util.Version().toString();
			// With no option and with -v, the tool prints only the version line.
			Assert.Equal(version + "\n", Program.Run("CalranexJtapiVersion"));
			Assert.Equal(version + "\n", Program.Run("CalranexJtapiVersion", "-v"));
			Assert.Contains("\t-p\tdisplay the jtapi.ini parameters for the current version", Program.Run("CalranexJtapiVersion", "-h"));
			string ini = Program.Run("CalranexJtapiVersion", "-p");
			// -p prints the jtapi.ini parameters: CtiManagers is empty by default and
			// TraceFileSize is 1048576, that is 2^20.
			Assert.Contains("\nCtiManagers=\n", ini);
			Assert.Contains("\nTraceFileSize=1048576\n", ini);
			Assert.Contains("Implementation-Version: " + new com.calranex.cti.util.Version().toString() + "\n", Program.Run("CalranexJtapiVersion", "-m"));
		}

		[Fact]
		public void EncryptAndHashToolsPrintAndWriteTheAesEncryptionAndSha256OfTheText()
		{
			// Worked out with openssl: `printf s3cret | openssl enc -aes-128-cbc -K <key> -iv <IV>`
			// under the key and IV of CCMEncryption, and `printf s3cret | sha256sum`.
			const string encrypted = "eabaa5155f2382db16e44ba7f8bcc26d", hash = "1ec1c26b50d5d3c58d9583181af8076655fe00756bf7285940ba3670f99fcba0";
			string file = Path.Combine(folder, "out.txt");
			// Each tool prints its result and also writes it to the file named by its second
			// argument.
			Assert.Equal(encrypted + "\n", Program.Run("com.calranex.ccm.security.EncryptString", "s3cret", file));
			Assert.Equal(encrypted, File.ReadAllText(file).TrimEnd());
			Assert.Equal(hash + "\n", Program.Run("com.calranex.ccm.security.HashString", "s3cret", file));
			Assert.Equal(hash, File.ReadAllText(file).TrimEnd());
		}

		[Fact]
		public void ExampleOpensProviderListsTerminalsAndAddressesAndShutsDown()
		{
			string[] lines = Program.Run("JtapiExample", "127.0.0.1", "alice", "secret").TrimEnd().Split('\n');
			// The provider may still be out of service when the observer is added, and says so first.
			Assert.Equal("Provider state: IN_SERVICE", lines[Array.IndexOf(lines, "Event: ProvInServiceEv") + 1]);
			// Terminals and addresses may print in any order, so they are sorted ordinally, and
			// "Address" sorts before "Terminal".
			Assert.Equal(new[] { "Address: 1001", "Address: 1002", "Address: 2001", "Terminal: SEP000000000001", "Terminal: SEP000000000002" },
				lines.Where(l => l.StartsWith("Terminal: ") || l.StartsWith("Address: ")).OrderBy(l => l, StringComparer.Ordinal));
			Assert.Contains("Event: ProvShutdownEv", lines);
			Assert.Equal("Provider shut down", lines.Last());
		}

		[Fact]
		public void TraceSettingsOfJtapiIniSendTheTracesToTheLogFolder()
		{
			// A copy of bin/ with its own jtapi.ini, run as `mono java.exe JtapiExample ...`.
			string app = Path.Combine(folder, "app"), logs = Path.Combine(folder, "logs");
			Directory.CreateDirectory(app);
			// Only the assemblies and java.exe are copied; jtapi.ini is written separately below.
			foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || f.Contains("java.exe")))
			{
				File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
			}
			// Turns on the three debug switches and sends traces to the logs folder under file
			// base "app", so the trace file read below is app01.log. The leading newline anchors
			// DEBUG=0 to the start of its line.
			string ini = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jtapi.ini"))
				.Replace("\nDEBUG=0", "\nDEBUG=1").Replace("JTAPI_DEBUGGING=0", "JTAPI_DEBUGGING=1").Replace("CTI_DEBUGGING=0", "CTI_DEBUGGING=1")
				.Replace("TracePath=.", "TracePath=" + logs).Replace("FileNameBase=CalranexJtapi", "FileNameBase=app");
			File.WriteAllText(Path.Combine(app, "jtapi.ini"), ini);
			var start = new ProcessStartInfo("mono", "java.exe JtapiExample 127.0.0.1 alice secret") { WorkingDirectory = app, UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(start))
			{
				// Standard output is read to the end before waiting, so the child cannot stall on
				// a full pipe.
				Assert.Contains("Provider shut down", process.StandardOutput.ReadToEnd());
				Assert.True(process.WaitForExit(60000));
			}
			string log = File.ReadAllText(Path.Combine(logs, "app01.log"));
			// Both the JTAPI and the CTI trace tags must appear in the log.
			Assert.Contains("%JTAPI-JTAPI-7-", log);
			Assert.Contains("%CTI-CTI-7-", log);
		}

		[Fact]
		public void WrongPasswordGivesProviderUnavailableWithTheCtiErrorsDescription()
		{
			// ThrowsAny also accepts subclasses. The message must equal the decoder's description
			// of that CTI error code.
			var e = Assert.ThrowsAny<ProviderUnavailableException>(() => JtapiPeerFactory.getJtapiPeer(null).getProvider("127.0.0.1;login=alice;passwd=wrong"));
			Assert.Equal(JTAPIDecoder.getErrorDescription(-1932787616), e.getMessage());
		}

		[Fact]
		public void ProviderStringNamesServersAndTakesKeysInAnyCaseAndPasswordsWithSemicolons()
		{
			// GetUninitializedObject creates a ProviderImpl without running its constructor, so
			// parseJtapiUrl runs with no connection.
			var provider = (ProviderImpl)FormatterServices.GetUninitializedObject(typeof(ProviderImpl));
			// Keys are stored in lower case (LOGIN as login, AppInfo as appinfo), and the server
			// list is stored with the provider object itself as its key. The password keeps its
			// own semicolon and equals sign, while the following AppInfo is still split off.
			java.util.Hashtable parsed = provider.parseJtapiUrl("cti-a,cti-b;LOGIN=alice;passwd=se;cr=et;AppInfo=app");
			Assert.Equal("cti-a,cti-b", parsed.get(provider));
			Assert.Equal("alice", parsed.get("login"));
			Assert.Equal("se;cr=et", parsed.get("passwd"));
			Assert.Equal("app", parsed.get("appinfo"));
		}

		[Fact]
		public void JtapiIniSavedAndLoadedAgainKeepsItsSettings()
		{
			// The folder is passed with a trailing separator.
			string path = folder + Path.DirectorySeparatorChar;
			var properties = new JTAPIProperties(path);
			properties.load();
			properties.setServices(new[] { "cti-a", "cti-b" });
			properties.setTraceFileSize(2097152);
			properties.setUseFileTrace(false);
			properties.save();
			// A fresh instance reads the saved file, so the assertions check the round trip
			// through disk, not the first object's memory.
			var loaded = new JTAPIProperties(path);
			loaded.load();
			Assert.Equal(new[] { "cti-a", "cti-b" }, loaded.getServices());
			Assert.Equal(2097152, loaded.getTraceFileSize());
			Assert.False(loaded.getUseFileTrace());
		}

		[Fact]
		public void TerminalSendsDndEventsOnlyWhileItsFilterTakesThem()
		{
			var events = new Events();
			Provider provider = OpenProvider(events);
			try
			{
				var terminal = (TerminalImpl)provider.getTerminal("SEP000000000001");
				terminal.addObserver(events);
				// The terminal must be in service before its DND status is set.
				events.WaitFor<CalranexTermInServiceEv>();
				terminal.setDNDStatus(true);
				Assert.True(terminal.getDNDStatus());
				// Without a filter that enables it, the DND change raises no event. Count does not
				// wait, so this checks immediately after the change.
				Assert.Equal(0, events.Count<CalranexTermDNDStatusChangedEv>());
				var filter = new CalranexTermEvFilterImpl();
				filter.setDNDChangedEvFilter(true);
				terminal.setFilter(filter);
				// After the filter is set, an event with status true arrives.
				Assert.True(events.WaitFor<CalranexTermDNDStatusChangedEv>().getDNDStatus());
				terminal.setDNDStatus(false);
				// The match picks the false event; without it, WaitFor would return the earlier
				// true event still in the list.
				events.WaitFor<CalranexTermDNDStatusChangedEv>(e => !e.getDNDStatus());
			}
			finally
			{
				// Shutdown runs even when an assertion fails, so the provider never outlives the
				// test.
				provider.shutdown();
			}
		}
	}
}
