/*
 * Checks the TFTP client against a TftpServer run in-process over a temporary folder on a free
 * loopback UDP port. Serve builds the folder and server, runs the test body with the folder and
 * port, then stops the server and deletes the folder even if the body fails. The tests fetch files
 * of several blocks and a missing file.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.calranex.services.TFTPClient;
using Xunit;

namespace Calranex.Tests
{
	public class TftpTests
	{
		// A folder of files served by an in-process TFTP stand-in on a free port of 127.0.0.1.
		private static void Serve(Action<string, int> test)
		{
			string folder = Path.Combine(Path.GetTempPath(), "tftp-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			int port;
			// Binding to port 0 lets the system choose a free port, read here; the probe is
			// released before the server binds it.
			using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
			var server = new TftpServer.TftpServer(folder, port);
			server.start();
			try { test(folder, port); }
			finally
			{
				server.stop();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void FilesOfSeveralBlocksArriveIntact()
		{
			Serve((folder, port) =>
			{
				// A fixed seed makes the file contents the same on every run.
				var random = new Random(7);
				// 1024 is a multiple of 512: the transfer ends with an empty block.
				foreach (int size in new[] { 1300, 1024 })
				{
					// 1300 bytes arrive as blocks of 512, 512 and 276.
					byte[] data = new byte[size];
					random.NextBytes(data);
					File.WriteAllBytes(Path.Combine(folder, "f" + size), data);
					var client = new TFTPClient();
					client.open();
					var output = new java.io.ByteArrayOutputStream();
					// receiveFile must report the byte count, and the bytes must match the file.
					try { Assert.Equal(size, client.receiveFile("f" + size, 1, output, "127.0.0.1", port)); }
					finally { client.close(); }
					Assert.Equal(data, output.toByteArray());
				}
			});
		}

		[Fact]
		public void MissingFileRaisesIOExceptionWithTheServersMessage()
		{
			Serve((folder, port) =>
			{
				var client = new TFTPClient();
				client.open();
				try
				{
					var e = Assert.Throws<java.io.IOException>(() => client.receiveFile("missing.tlv", 1, new java.io.ByteArrayOutputStream(), "127.0.0.1", port));
					// The IOException carries the text the server sent in its error packet.
					Assert.Equal("File not found", e.getMessage());
				}
				finally { client.close(); }
			});
		}
	}
}
