/*
 * Starts the preferences window in a separate mono process under xvfb-run, inside a private copy
 * of the test binaries and settings. Each test then checks what JtprefsDriver prints and the
 * jtapi.ini left behind. JtprefsDriver runs inside that process: a WinForms timer ticks every 500
 * ms and advances a step counter keyed by the scenario name. On each step it finds controls by
 * type and text, clicks them through the protected mouse handlers, and prints rows, status texts
 * and dialog titles. Each test instance gets its own temporary folder, deleted in Dispose, and the
 * certificate and locale tests also start CAPF and TFTP servers or an HTTP listener, which they
 * stop in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using WF = System.Windows.Forms;

namespace Calranex.Tests
{
	/// <summary>
	/// The preferences window's rules: it runs, under Xvfb, in a copy of the test folder with its own
	/// jtapi.ini, driven by JtprefsDriver, and the jtapi.ini it saves is read back.
	/// </summary>
	public class JtprefsTests : IDisposable
	{
		/// <summary>
		/// The GUID makes the folder unique, since xUnit creates a new instance for each test.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "jtprefs-" + Guid.NewGuid().ToString("N"));

		public JtprefsTests()
		{
			Directory.CreateDirectory(folder);
			// Assemblies, java.exe, .ini and .properties files are copied, so the window reads and
			// saves the copy's jtapi.ini.
			foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || f.Contains("java.exe") || f.EndsWith(".ini") || f.EndsWith(".properties")))
			{
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			}
		}

		public void Dispose() => Directory.Delete(folder, true);

		private string[] Drive(string scenario)
		{
			// -a makes xvfb-run pick a free display number.
			var start = new ProcessStartInfo("xvfb-run", "-a mono java.exe Calranex.Tests.JtprefsDriver " + scenario) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(start))
			{
				// Output is read asynchronously while waiting, so the child cannot block on a full
				// pipe. After 60 s the process is killed, and the assertion shows the output only
				// if it has completed.
				var output = process.StandardOutput.ReadToEndAsync();
				bool exited = process.WaitForExit(60000);
				if (!exited) process.Kill();
				Assert.True(exited, output.IsCompleted ? output.Result : "no exit");
				// Carriage returns are removed before splitting so that lines compare exactly.
				return output.Result.Replace("\r", "").Split('\n');
			}
		}

		/// <summary>
		/// Returns the value of the first line starting with key and '='. First throws if no such
		/// line exists.
		/// </summary>
		private string Ini(string key) => File.ReadAllLines(Path.Combine(folder, "jtapi.ini")).First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);

		[Fact]
		public void CallManagerListRefusesShortDuplicateAndEleventhAddressesAndSavesWithTheClampedFileCount()
		{
			string[] lines = Drive("ok");
			// 1.2.3 and the second cti-a.local are refused, so one row remains. Of the next ten,
			// only b to j fit the ten rows, so k is refused. Removing cti-b.local leaves nine,
			// saved with a semicolon after each.
			Assert.Contains("rows: cti-a.local", lines);
			Assert.Contains("rows: cti-a.local cti-b.local cti-c.local cti-d.local cti-e.local cti-f.local cti-g.local cti-h.local cti-i.local cti-j.local", lines);
			Assert.Contains("rows: cti-a.local cti-c.local cti-d.local cti-e.local cti-f.local cti-g.local cti-h.local cti-i.local cti-j.local", lines);
			Assert.Equal("cti-a.local;cti-c.local;cti-d.local;cti-e.local;cti-f.local;cti-g.local;cti-h.local;cti-i.local;cti-j.local;", Ini("CtiManagers"));
			// The 5000 typed as the file count is saved as 1000, and the ticked Debug box is saved
			// as 1.
			Assert.Equal("1000", Ini("NumTraceFiles"));
			Assert.Equal("1", Ini("DEBUG"));
		}

		[Fact]
		public void ValueThatDoesNotParseShowsTheErrorAndSavesNothing()
		{
			// The file is read before the run so that it can be compared unchanged afterwards.
			string ini = File.ReadAllText(Path.Combine(folder, "jtapi.ini"));
			string[] lines = Drive("bad");
			// "ten" fails number parsing, the window shows a Warning dialog, and Cancel then
			// closes it without saving.
			Assert.Contains("caught exception java.lang.NumberFormatException: For input string: \"ten\"", lines);
			Assert.Contains("dialog: Warning", lines);
			Assert.Equal(ini, File.ReadAllText(Path.Combine(folder, "jtapi.ini")));
		}
		[Fact]
		public void UpdateCertificateEnrolsFromTheCapfServerAndDeleteCertificateRemovesIt()
		{
			// CAPF gets a free TCP port and TFTP a free UDP port, both working in the server
			// folder. The 1234 given to CAPF is also one of the driver's typed values.
			int capfPort = CapfTests.FreePort(), tftpPort = CapfTests.FreeUdpPort();
			var capf = new CapfServer.CapfServer(Path.Combine(folder, "server"), "1234", capfPort);
			capf.start();
			var tftp = new TftpServer.TftpServer(Path.Combine(folder, "server"), tftpPort);
			tftp.start();
			try
			{
				string certPath = Path.Combine(folder, "certs") + Path.DirectorySeparatorChar;
				Directory.CreateDirectory(certPath);
				string[] lines = Drive("cert " + tftpPort + " " + capfPort + " " + certPath);
				// The status is printed before update, after update and after delete.
				Assert.Equal(new[] { "status: Not Updated", "status: Updated", "status: Not Updated" }, lines.Where(l => l.StartsWith("status: ")));
				// Deleting the certificate removes the keystore file named after the typed user
				// alice and the value 1.
				Assert.False(File.Exists(certPath + "JtapiClientKeyStore-alice-1"));
			}
			finally
			{
				capf.stop();
				tftp.stop();
			}
		}

		[Fact]
		public void UpdateLocaleFetchesALanguageOverHttpAndSwitchingToItReloadsTheTexts()
		{
			string served = Path.Combine(folder, "served");
			Directory.CreateDirectory(served);
			Directory.CreateDirectory(Path.Combine(folder, "Locale_files"));
			// The served language has three keys and a checksum file. The jar tool below packs the
			// properties into jtapilocale.jar in the served folder.
			File.WriteAllText(Path.Combine(served, "jtapilocale_tt.properties"), "KEY_LANGUAGE=Testish\nKEY_JTAPI_TRACE=Tracing-t\nKEY_CALLMANAGER=Managers-t\n");
			File.WriteAllText(Path.Combine(served, "jtapilocalechecksum"), "1");
			Process.Start(new ProcessStartInfo("jar", "cf jtapilocale.jar jtapilocale_tt.properties") { WorkingDirectory = served, UseShellExecute = false }).WaitForExit();
			File.AppendAllText(Path.Combine(folder, "jtapi.ini"), "LanguageTFTPServerIP=127.0.0.1\n");
			// The locale server: a plain HTTP server on the port the code names, serving the folder.
			var http = new System.Net.HttpListener();
			http.Prefixes.Add("http://127.0.0.1:6970/");
			http.Start();
			new System.Threading.Thread(() =>
			{
				try
				{
					// Each request path, without its leading slash, names a file in the served
					// folder, which is written as the body. Stopping the listener in finally makes
					// GetContext throw HttpListenerException, which ends the loop quietly.
					while (true)
					{
						System.Net.HttpListenerContext request = http.GetContext();
						byte[] file = File.ReadAllBytes(Path.Combine(served, request.Request.Url.AbsolutePath.TrimStart('/')));
						request.Response.OutputStream.Write(file, 0, file.Length);
						request.Response.Close();
					}
				}
				catch (System.Net.HttpListenerException) { }
			}) { IsBackground = true }.Start();
			try
			{
				// The first run downloads the language. The second run, a new process, must find
				// it in Locale_files.
				Drive("update");
				Assert.True(File.Exists(Path.Combine(folder, "Locale_files", "jtapilocale_tt.properties")));
				string[] lines = Drive("language Testish");
				Assert.Contains("languages: Testish English", lines);
				// Tabs 0 and 2 take the Testish texts for their keys; the others, which the file
				// does not name, keep English.
				Assert.Contains("tabs: Tracing-t Log Destination Managers-t Advanced Security Language", lines);
			}
			finally
			{
				http.Stop();
			}
		}
	}

	/// <summary>
	/// Runs the preferences window and works it from a timer, as a user would: `ok` adds CallManagers
	/// (a short one, a duplicate and an eleventh among them), removes one, ticks Debug, asks for 5000
	/// log files and presses OK; `bad` types a count that isn't a number, presses OK, then Cancel;
	/// `cert TFTPPORT CAPFPORT CERTPATH` fills the Security tab, updates the certificate, deletes it
	/// and prints the status after each; `update` presses Update Locale; `language NAME` lists the
	/// languages, switches to NAME and prints the tab titles. It
	/// prints the CallManager rows after each change and the title of each dialog, which it closes.
	/// </summary>
	public static class JtprefsDriver
	{
		/// <summary>
		/// Depth-first: the root is checked before its children, and the first match or null is
		/// returned.
		/// </summary>
		private static T Find<T>(WF.Control root, Func<T, bool> match) where T : WF.Control
		{
			if (root is T t && match(t)) return t;
			foreach (WF.Control child in root.Controls)
			{
				T found = Find(child, match);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>
		/// Every control in the tree, root first.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<WF.Control> All(WF.Control root) =>
			new[] { root }.Concat(root.Controls.Cast<WF.Control>().SelectMany(All));

		private static void Click(WF.Control control)
		{
			// A single left-button click at (3, 3) inside the control.
			var e = new WF.MouseEventArgs(WF.MouseButtons.Left, 1, 3, 3, 0);
			foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
			{
				// OnMouseDown and OnMouseUp are protected, so reflection calls them directly to
				// raise the mouse events without a real pointer.
				typeof(WF.Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(WF.MouseEventArgs) }, null).Invoke(control, new object[] { e });
			}
		}

		private static void Rows(WF.Form form)
		{
			// The CallManager list is the panel holding exactly ten text boxes. Rows are printed
			// top to bottom, and empty rows are skipped.
			WF.Panel list = Find<WF.Panel>(form, p => p.Controls.Count == 10 && p.Controls.Cast<WF.Control>().All(c => c is WF.TextBox));
			Console.WriteLine("rows: " + string.Join(" ", list.Controls.Cast<WF.Control>().OrderBy(c => c.Top).Select(c => c.Text).Where(t => t.Length > 0)));
		}

		public static void main(string[] args)
		{
			int step = 0;
			// WinForms timer ticks run on the UI thread, so the steps can touch controls directly.
			var timer = new WF.Timer { Interval = 500 };
			timer.Tick += (sender, e) =>
			{
				WF.Form[] forms = WF.Application.OpenForms.Cast<WF.Form>().ToArray();
				// Until the window opens, a tick does nothing and the step does not advance.
				if (forms.Length == 0) return;
				WF.Form form = forms[0];
				// Any form after the first is treated as a dialog: its title is printed, it is
				// closed, and the tick ends. A dialog therefore costs one tick without advancing
				// the step.
				foreach (WF.Form dialog in forms.Skip(1))
				{
					Console.WriteLine("dialog: " + dialog.Text);
					dialog.Close();
					return;
				}
				WF.TabControl tabs = Find<WF.TabControl>(form, t => true);
				WF.Button Button(string text) => Find<WF.Button>(form, b => b.Text == text);
				// A button whose action shows a dialog is pressed after this tick, so that the modal
				// dialog finds the timer free.
				void Press(string text) => form.BeginInvoke((Action)(() => Click(Button(text))));
				// The status box is the read-only one whose text ends in "Updated", which matches
				// both "Not Updated" and "Updated".
				WF.TextBox status = Find<WF.TextBox>(form, t => t.ReadOnly && t.Text.EndsWith("Updated"));
				// The case key is the scenario name plus the step, incremented first, so the first
				// tick gives for example "ok1".
				switch (args[0] + ++step)
				{
				case "ok1":
					// Tab 2 holds the CallManager list, whose rows the next step prints.
					tabs.SelectedIndex = 2;
					break;
				case "ok2":
					// The first editable text box on that tab is the entry field for new
					// addresses.
					WF.TextBox entry = Find<WF.TextBox>(tabs.SelectedTab, t => !t.ReadOnly);
					foreach (string address in new[] { "1.2.3", "cti-a.local", "cti-a.local" })
					{
						entry.Text = address;
						Click(Button("Add"));
					}
					Rows(form);
					foreach (char c in "bcdefghijk")
					{
						entry.Text = "cti-" + c + ".local";
						Click(Button("Add"));
					}
					Rows(form);
					Click(Find<WF.TextBox>(form, t => t.Text == "cti-b.local"));
					Click(Button("Remove"));
					Rows(form);
					tabs.SelectedIndex = 0;
					break;
				case "ok3":
					Find<WF.CheckBox>(form, c => c.Text == "Debug").Checked = true;
					tabs.SelectedIndex = 1;
					break;
				case "bad1":
					tabs.SelectedIndex = 1;
					break;
				case "ok4":
				case "bad2":
					// The file count box is the editable one showing 10. ok types 5000 and bad
					// types "ten".
					Find<WF.TextBox>(form, t => t.Text == "10" && !t.ReadOnly).Text = args[0] == "ok" ? "5000" : "ten";
					Press("OK");
					break;
				case "bad3":
				case "update2":
					Click(Button("Cancel"));
					break;
				case "cert1":
				case "update1":
				case "language1":
					// Tab 4 is Security and tab 5 is Language, matching the tab titles printed in
					// the language test.
					tabs.SelectedIndex = args[0] == "cert" ? 4 : 5;
					if (args[0] == "update") Press("Update Locale");
					break;
				case "cert2":
					// Nine values fill the editable fields in top-to-bottom order, with the TFTP
					// port, CAPF port and certificate path taken from the arguments.
					string[] values = { "alice", "1", "1234", "127.0.0.1", args[1], "127.0.0.1", args[2], args[3], "secret" };
					WF.TextBox[] fields = All(tabs.SelectedTab).OfType<WF.TextBox>().Where(t => !t.ReadOnly).OrderBy(t => t.Top).ToArray();
					for (int i = 0; i < values.Length; i++) fields[i].Text = values[i];
					Console.WriteLine("status: " + status.Text);
					Press("Update Certificate");
					break;
				case "cert3":
					Console.WriteLine("status: " + status.Text);
					Press("Delete Certificate");
					break;
				case "cert4":
					Console.WriteLine("status: " + status.Text);
					Click(Button("Cancel"));
					break;
				case "language2":
					WF.ComboBox languages = Find<WF.ComboBox>(tabs.SelectedTab, c => true);
					Console.WriteLine("languages: " + string.Join(" ", languages.Items.Cast<object>()));
					// Tab titles are read right after selecting, so the texts must already be
					// reloaded when the selection returns.
					languages.SelectedItem = args[1];
					Console.WriteLine("tabs: " + string.Join(" ", tabs.TabPages.Cast<WF.TabPage>().Select(t => t.Text)));
					Click(Button("Cancel"));
					break;
				}
			};
			timer.Start();
			// The window's main is started after the timer, on this thread, and the driver's steps
			// run from that timer while the window is open.
			com.calranex.services.jtprefs.jtprefsFrame.main(new string[0]);
		}
	}
}
