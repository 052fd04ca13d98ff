using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.calranex.services.CAPFClient;
using com.calranex.services.CAPFClient.client;
using java.security;
using java.security.cert;
using Xunit;

namespace Calranex.Tests
{
	/// <summary>Certificate enrolment from the stand-in CAPF server, with its trust list fetched from the TFTP stand-in.</summary>
	public class CapfTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own folder, ports and
		/// servers, and Dispose removes them.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "capf-" + Guid.NewGuid().ToString("N"));
		private readonly string certPath;
		/// <summary>
		/// TCP for CAPF and UDP for TFTP; each port is found by binding to port 0 and releasing it
		/// before the servers start.
		/// </summary>
		private readonly int capfPort = FreePort(), tftpPort = FreeUdpPort();
		private readonly CapfServer.CapfServer capf;
		private readonly TftpServer.TftpServer tftp;

		public CapfTests()
		{
			certPath = Path.Combine(folder, "certs") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(certPath);
			// The CAPF server accepts the authentication string "1234", so Enrol with "1234"
			// succeeds while "9999" ends with reason 3. The TFTP server serves the same folder,
			// which is where the CTLCAPF*.tlv trust list is found.
			capf = new CapfServer.CapfServer(Path.Combine(folder, "server"), "1234", capfPort);
			capf.start();
			tftp = new TftpServer.TftpServer(Path.Combine(folder, "server"), tftpPort);
			tftp.start();
		}

		public void Dispose()
		{
			capf.stop();
			tftp.stop();
			Directory.Delete(folder, true);
		}

		internal static int FreeUdpPort()
		{
			// Binding to port 0 lets the system choose; the port is read and the socket is
			// disposed at once.
			using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
		}

		internal static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>
		/// The trust list of the CAPF address, fetched by TFTP, checked and kept as the program does
		/// it (JTAPIProperties.updateServerCertificate); the server key store it wrote.
		/// </summary>
		private KeyStore DownloadTrustList()
		{
			// The store is written under a name built from the user and the instance, which the
			// next lines open with the same passphrase.
			new com.calranex.jtapi.JTAPIProperties().updateServerCertificate("alice", "inst1", "127.0.0.1", tftpPort.ToString(), "127.0.0.1", capfPort.ToString(), certPath, "pass", false);
			KeyStore store = KeyStore.getInstance("JKS");
			store.load(new java.io.FileInputStream(certPath + "JtapiServerKeyStore-alice-inst1"), "pass".ToCharArray());
			return store;
		}

		[Fact]
		public void TrustListArrivesByTftpAndItsSignatureChecks()
		{
			KeyStore store = DownloadTrustList();
			Assert.Equal(new[] { "CAPF-CA.der", "CallManager.der", "capf" }, ProviderTests.Names(store.aliases()));
			// A changed byte of the last certificate of the served list breaks the signature.
			string served = Directory.GetFiles(Path.Combine(folder, "server"), "CTLCAPF*.tlv")[0];
			byte[] bytes = File.ReadAllBytes(served);
			// Flips the low bit of the byte 300 from the end, which the test comment places in the
			// last certificate.
			bytes[bytes.Length - 300] ^= 1;
			File.WriteAllBytes(served, bytes);
			Assert.Contains("Couldn't verify Signature", Assert.ThrowsAny<java.lang.Exception>(() => DownloadTrustList()).getMessage());
			// A server key store on disk that doesn't load fails the update and stays as it was.
			bytes[bytes.Length - 300] ^= 1;
			File.WriteAllBytes(served, bytes);
			File.WriteAllText(certPath + "JtapiServerKeyStore-alice-inst1", "not a key store");
			Assert.ThrowsAny<java.lang.Exception>(() => DownloadTrustList());
			Assert.Equal("not a key store", File.ReadAllText(certPath + "JtapiServerKeyStore-alice-inst1"));
		}

		/// <summary>
		/// Every enrolment first refreshes the trust list, because the client works from the server
		/// key store that update writes. fips picks which client the factory returns, and the test
		/// reads that client's status.
		/// </summary>
		private CAPFClient Enrol(CAPFServerEv handler, bool fips, string authString)
		{
			DownloadTrustList();
			CAPFClient client = CAPFClientFactory.getCAPFClientInstance(handler, fips);
			client.installCertificate("alice", "inst1", authString, "127.0.0.1", capfPort.ToString(), certPath, "pass");
			return client;
		}

		private void AssertEnrolled()
		{
			KeyStore store = KeyStore.getInstance("JKS");
			store.load(new java.io.FileInputStream(certPath + "JtapiClientKeyStore-alice-inst1"), "pass".ToCharArray());
			// The chain is stored under the user and instance joined with nothing between them.
			Certificate[] chain = store.getCertificateChain("aliceinst1");
			Assert.Equal("CN=CTI-inst1", ((X509Certificate)chain[0]).getSubjectX500Principal().getName());
			Assert.Equal("CN=CAPF stand-in CA", ((X509Certificate)chain[0]).getIssuerX500Principal().getName());
			// The stored key is the private half of the certified key.
			Signature signature = Signature.getInstance("SHA256withRSA");
			signature.initSign((PrivateKey)store.getKey("aliceinst1", "pass".ToCharArray()));
			signature.update(new byte[] { 1, 2, 3 });
			byte[] signed = signature.sign();
			signature.initVerify(chain[0].getPublicKey());
			signature.update(new byte[] { 1, 2, 3 });
			Assert.True(signature.verify(signed));
		}

		[Fact]
		public void CertificateIsEnrolledAndStoredWithItsKey()
		{
			// A key store that can't be written is reported to the server, which ends the enrolment as failed.
			Directory.CreateDirectory(certPath + "JtapiClientKeyStore-alice-inst1");
			// A directory at the key store path makes the write fail.
			Assert.Equal(5, Enrol(new CAPFEventHandler("pass"), false, "1234").getCertInstallStatus().getReason());
			Directory.Delete(certPath + "JtapiClientKeyStore-alice-inst1");
			// Once the directory is removed, the same enrolment succeeds, so the earlier failure
			// came from the path alone.
			CAPFClient client = Enrol(new CAPFEventHandler("pass"), false, "1234");
			Assert.True(client.getCertInstallStatus().isSuccess());
			AssertEnrolled();
		}

		[Fact]
		public void FipsManagerEnrolsTheSameWay()
		{
			CAPFClient client = Enrol(new CAPFEventHandlerFIPS("pass"), true, "1234");
			Assert.True(client.getCertInstallStatus().isSuccess());
			AssertEnrolled();
		}

		[Fact]
		public void WrongAuthenticationStringEndsTheSessionWithItsReason()
		{
			CAPFCertInstallStatus status = Enrol(new CAPFEventHandler("pass"), false, "9999").getCertInstallStatus();
			Assert.False(status.isSuccess());
			Assert.Equal(3, status.getReason());
			Assert.False(File.Exists(certPath + "JtapiClientKeyStore-alice-inst1"));
		}

		[Fact]
		public void ProviderWithSecurityOpensByTlsWithTheEnrolledCertificate()
		{
			Enrol(new CAPFEventHandler("pass"), false, "1234");
			File.WriteAllText(Path.Combine(folder, "users.txt"), "alice secret\n");
			File.WriteAllText(Path.Combine(folder, "devices.txt"), "SEP000000000001 7 1001\n");
			// Plain connections go to a port the provider doesn't use: it can only open on the TLS port 2749.
			var cti = new CtiManager.CtiManagerServer(Path.Combine(folder, "users.txt"), Path.Combine(folder, "devices.txt"), FreePort());
			cti.start();
			var provider = new com.calranex.cti.client.CCNProvider(new com.calranex.cti.client.CTITraceModule("TLS", null, null, new TestProperties()));
			try
			{
				provider.setServerName("127.0.0.1");
				provider.setLogin("alice");
				provider.setPassword("secret");
				provider.setSecurityOptions(true);
				provider.setInstanceID("inst1");
				provider.setCAPFServer("127.0.0.1");
				provider.setCertificatePath(certPath);
				provider.setCertStorePassphrase("pass");
				var events = new Recorder();
				// While nothing listens on the TLS port, the open fails with the connect's own error.
				Assert.StartsWith("Connection refused", Assert.ThrowsAny<com.calranex.cti.client.CCNException>(() => provider.Open(events.As<com.calranex.cti.client.ICCNProviderEvents>())).getMessage());
				cti.startTls(Path.Combine(folder, "server", "ctimanager.p12"), CapfServer.CapfServer.PASSWORD, 2749);
				provider.Open(events.As<com.calranex.cti.client.ICCNProviderEvents>());
				// The last recorded callback must be the in-service event.
				Assert.Equal("ProviderInService()", events.Calls[events.Calls.Length - 1]);
				Assert.Equal("[SEP000000000001]", ProviderTests.Names(provider.EnumerateDevices())[0]);
			}
			finally
			{
				// Closes the provider and stops the server even when an assertion fails, so no
				// listener outlives the test.
				provider.Close();
				cti.stop();
			}
		}

		[Fact]
		public void BusyServerIsRetriedLaterAndAbortedSessionFails()
		{
			// With retryLaterConnections set to 1, the enrolment must still end in success.
			capf.retryLaterConnections = 1;
			Assert.True(Enrol(new CAPFEventHandler("pass"), false, "1234").getCertInstallStatus().isSuccess());
			// Deleting the client key store lets the next case check that an aborted session
			// writes none.
			File.Delete(certPath + "JtapiClientKeyStore-alice-inst1");

			// The session now ends after authorization, which gives reason 6 and no client key
			// store.
			capf.abortAfterAuthorization = true;
			CAPFCertInstallStatus status = Enrol(new CAPFEventHandler("pass"), false, "1234").getCertInstallStatus();
			Assert.Equal(6, status.getReason());
			Assert.False(File.Exists(certPath + "JtapiClientKeyStore-alice-inst1"));
		}

		[Fact]
		public void MessagesRoundTripAndAnUnknownIdIsSkipped()
		{
			// Messages are written to memory and read back in the same order.
			var bytes = new java.io.ByteArrayOutputStream();
			var output = new com.calranex.services.CAPFClient.protocol.CAPFMessageOutputStream(bytes);
			var reason = new com.calranex.services.CAPFClient.protocol.CAPFReasonIE(1, 1);
			var info = new com.calranex.services.CAPFClient.protocol.CAPFReasonInfoIE(new byte[] { 0x6f, 0x6b }, 2);
			var id = new com.calranex.services.CAPFClient.protocol.CAPFCertificateIDIE(new byte[] { 1, 2, 3 }, new byte[] { 9 }, 7);
			output.write(new com.calranex.services.CAPFClient.protocol.CAPFClientDeleteCertRes(42, id, reason, info));
			// Writes a hand-made frame directly between the two messages, one the reader reports
			// as unknown id 99.
			bytes.write(new byte[] { 0, 0, 0, 5, 99, 0, 0, 0, 1 }, 0, 9);
			output.write(new com.calranex.services.CAPFClient.protocol.CAPFServerKeyGenerationReq { sessionId = 7, keySize = new com.calranex.services.CAPFClient.protocol.CAPFKeySizeIE(2048, 2) });

			var input = new com.calranex.services.CAPFClient.protocol.CAPFMessageInputStream(new java.io.ByteArrayInputStream(bytes.toByteArray()));
			var deleted = (com.calranex.services.CAPFClient.protocol.CAPFClientDeleteCertRes)input.readMessage();
			Assert.Equal(42, deleted.sessionId);
			Assert.Equal(new byte[] { 1, 2, 3 }, deleted.certID.issuerName);
			Assert.Equal(new byte[] { 9 }, deleted.certID.serialNumber);
			Assert.Equal(7, deleted.certID.length);
			Assert.Equal(1, deleted.reason.reason);
			Assert.Equal("ok", System.Text.Encoding.ASCII.GetString(deleted.reasonInfo.reasonInfo));
			// After the unknown id throws, reading resumes at the next frame and returns the key
			// generation request intact.
			Assert.Equal(99, Assert.Throws<com.calranex.services.CAPFClient.protocol.UnknownMessageException>(() => input.readMessage()).getMessageID());
			Assert.Equal(2048, ((com.calranex.services.CAPFClient.protocol.CAPFServerKeyGenerationReq)input.readMessage()).keySize.keySize);
		}
	}
}
