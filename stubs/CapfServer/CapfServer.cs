// Stand-in for the CAPF server, which enrols the certificate the application later uses for TLS
// to the CTI manager. It keeps a test CA in its folder and, at its first start, issues there the
// CAPF server's and the CTI manager's TLS certificates and writes the signed certificate trust
// list that a TFTP server then serves. Over TLS it drives one enrolment per connection:
// authorization (checks the authentication string), key generation, encryption (checks the proof
// of possession against the public key), store certificate (one it issues for that key) and end
// session. Start it with `mono bin/CapfServer.exe FOLDER AUTHSTRING [PORT]`; tests start it
// in-process. README.md names the files it writes.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using com.calranex.services.CAPFClient.protocol;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace CapfServer
{
	public sealed class CapfServer
	{
		/// <summary>The password of the PKCS#12 files it writes (ca.p12, capf.p12, ctimanager.p12).</summary>
		public const string PASSWORD = "standin";

		/// <summary>End-session reasons: 1 the certificate is installed, the others say which step failed.</summary>
		internal const byte SUCCESS = 1, AUTHENTICATION_FAILED = 3, PROOF_OF_POSSESSION_FAILED = 4, NOT_STORED = 5, ABORTED = 6;

		/// <summary>How many of the coming connections are told to retry later (after 300 ms), as a busy server does.</summary>
		public int retryLaterConnections;

		/// <summary>Whether the coming sessions are aborted after the authorization, as when the enrolment is cancelled.</summary>
		public bool abortAfterAuthorization;

		private static readonly SecureRandom random = new SecureRandom();
		private readonly string folder;
		private readonly string authString;
		private readonly int port;
		private readonly AsymmetricKeyParameter caKey;
		private readonly BcCertificate caCert;
		private readonly X509Certificate2 serverCertificate;
		private TcpListener listener;
		private int sessions;

		public CapfServer(string folder, string authString, int port)
		{
			this.folder = folder;
			this.authString = authString;
			this.port = port;
			if (!File.Exists(Path.Combine(folder, "ca.p12")))
			{
				createMaterial();
			}
			Pkcs12Store ca = load("ca.p12");
			caKey = ca.GetKey("ca").Key;
			caCert = ca.GetCertificate("ca").Certificate;
			serverCertificate = new X509Certificate2(File.ReadAllBytes(Path.Combine(folder, "capf.p12")), PASSWORD, X509KeyStorageFlags.Exportable);
		}

		private Pkcs12Store load(string file)
		{
			Pkcs12Store store = new Pkcs12StoreBuilder().Build();
			using (FileStream stream = File.OpenRead(Path.Combine(folder, file)))
			{
				store.Load(stream, PASSWORD.ToCharArray());
			}
			return store;
		}

		/// <summary>
		/// The test CA, the CAPF server's and the CTI manager's certificates with their keys, and the
		/// certificate trust list CTLCAPF&lt;address in hex&gt;.tlv for the CAPF server on this
		/// machine, holding the three certificates and signed with the CAPF server's key.
		/// </summary>
		private void createMaterial()
		{
			Directory.CreateDirectory(folder);
			AsymmetricCipherKeyPair ca = keyPair(2048);
			BcCertificate caCertificate = issue("CN=CAPF stand-in CA", ca.Public, "CN=CAPF stand-in CA", ca.Private, true);
			save("ca.p12", "ca", ca.Private, caCertificate);
			AsymmetricCipherKeyPair capf = keyPair(2048);
			BcCertificate capfCertificate = issue("CN=CAPF stand-in", capf.Public, "CN=CAPF stand-in CA", ca.Private, false);
			save("capf.p12", "capf", capf.Private, capfCertificate, caCertificate);
			AsymmetricCipherKeyPair cti = keyPair(2048);
			BcCertificate ctiCertificate = issue("CN=CTI manager stand-in", cti.Public, "CN=CAPF stand-in CA", ca.Private, false);
			save("ctimanager.p12", "ctimanager", cti.Private, ctiCertificate, caCertificate);

			var payload = new MemoryStream();
			foreach (var record in new[] { Tuple.Create("CAPF-CA.der", caCertificate), Tuple.Create("capf", capfCertificate), Tuple.Create("CallManager.der", ctiCertificate) })
			{
				write(payload, System.Text.Encoding.UTF8.GetBytes(record.Item1), 2);
				write(payload, record.Item2.GetEncoded(), 4);
			}
			ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
			signer.Init(true, capf.Private);
			byte[] load = payload.ToArray();
			signer.BlockUpdate(load, 0, load.Length);
			var file = new MemoryStream();
			write(file, System.Text.Encoding.UTF8.GetBytes("capf"), 2);
			write(file, load, 4);
			write(file, signer.GenerateSignature(), 2);
			string name = "CTLCAPF" + com.calranex.services.CAPFClient.util.BytePrinter.getStringFromBytes(IPAddress.Loopback.GetAddressBytes()) + ".tlv";
			File.WriteAllBytes(Path.Combine(folder, name), file.ToArray());
		}

		/// <summary>A length of size bytes, big-endian, then the bytes.</summary>
		private static void write(MemoryStream stream, byte[] bytes, int size)
		{
			for (int shift = (size - 1) * 8; shift >= 0; shift -= 8)
			{
				stream.WriteByte((byte)(bytes.Length >> shift));
			}
			stream.Write(bytes, 0, bytes.Length);
		}

		private static AsymmetricCipherKeyPair keyPair(int bits)
		{
			var generator = new RsaKeyPairGenerator();
			generator.Init(new RsaKeyGenerationParameters(BigInteger.ValueOf(65537), random, bits, 80));
			return generator.GenerateKeyPair();
		}

		private static BcCertificate issue(string subject, AsymmetricKeyParameter publicKey, string issuer, AsymmetricKeyParameter issuerKey, bool ca)
		{
			var generator = new X509V3CertificateGenerator();
			generator.SetSerialNumber(new BigInteger(64, random).Add(BigInteger.One));
			generator.SetIssuerDN(new X509Name(issuer));
			generator.SetSubjectDN(new X509Name(subject));
			generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
			generator.SetNotAfter(DateTime.UtcNow.AddYears(5));
			generator.SetPublicKey(publicKey);
			generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(ca));
			return generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", issuerKey, random));
		}

		private void save(string file, string alias, AsymmetricKeyParameter key, params BcCertificate[] chain)
		{
			Pkcs12Store store = new Pkcs12StoreBuilder().Build();
			store.SetKeyEntry(alias, new AsymmetricKeyEntry(key), chain.Select(c => new X509CertificateEntry(c)).ToArray());
			using (FileStream stream = File.Create(Path.Combine(folder, file)))
			{
				store.Save(stream, PASSWORD.ToCharArray(), random);
			}
		}

		public void start()
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(accept) { IsBackground = true, Name = "CapfServer accept" }.Start();
		}

		public void stop()
		{
			listener.Stop();
		}

		private void accept()
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					new Thread(() => enrol(client)) { IsBackground = true, Name = "CapfServer session" }.Start();
				}
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}

		/// <summary>One enrolment, step by step; a failed step ends the session with its reason.</summary>
		private void enrol(TcpClient client)
		{
			using (client)
			using (var ssl = new SslStream(client.GetStream(), false))
			{
				try
				{
					ssl.AuthenticateAsServer(serverCertificate, false, SslProtocols.Tls12, false);
					var input = new CAPFMessageInputStream(new java.io.NativeInputStream(ssl));
					var output = new CAPFMessageOutputStream(new java.io.NativeOutputStream(ssl));
					int session = Interlocked.Increment(ref sessions);
					if (Interlocked.Decrement(ref retryLaterConnections) >= 0)
					{
						send(output, new CAPFServerRetryLaterEv { sessionId = session, delay = new CAPFDelayIE(300, 2) });
						// The client hangs up itself once it has the delay, and comes back after it.
						input.readMessage();
						return;
					}

					send(output, new CAPFServerAutherizationReq { sessionId = session, version = new CAPFVersionIE((byte)CAPFMessage.getVersion(), 1), authType = new CAPFAuthTypeIE(2, 1), random = new CAPFRandomIE(bytes(16), 16) });
					var authorization = (CAPFClientAutherizationRes)input.readMessage();
					if (authorization.autherizationString == null || System.Text.Encoding.UTF8.GetString(authorization.autherizationString.autherizationString) != authString)
					{
						end(input, output, session, AUTHENTICATION_FAILED, "Authentication failed");
						return;
					}

					if (abortAfterAuthorization)
					{
						send(output, new CAPFServerAbortProcReq { sessionId = session });
						input.readMessage();
						end(input, output, session, ABORTED, "Enrolment aborted");
						return;
					}

					send(output, new CAPFServerKeyGenerationReq { sessionId = session, keySize = new CAPFKeySizeIE(1024, 2) });
					var keyGeneration = (CAPFClientKeyGenerationRes)input.readMessage();
					AsymmetricKeyParameter publicKey = PublicKeyFactory.CreateKey(keyGeneration.publicKey.keyData);

					byte[] challenge = bytes(32);
					send(output, new CAPFServerEncryptReq { sessionId = session, datablock = new CAPFDataBlockIE(challenge, (short)challenge.Length) });
					var proof = (CAPFClientEncryptRes)input.readMessage();
					if (proof.dataBlock == null || !proves(publicKey, challenge, proof.dataBlock.dataBlock))
					{
						end(input, output, session, PROOF_OF_POSSESSION_FAILED, "Proof of possession failed");
						return;
					}

					string device = System.Text.Encoding.UTF8.GetString(authorization.deviceID.deviceID);
					BcCertificate issued = issue("CN=" + device, publicKey, caCert.SubjectDN.ToString(), caKey, false);
					var certificates = new[] { new java.security.cert.X509Certificate(issued.GetEncoded()), new java.security.cert.X509Certificate(caCert.GetEncoded()) };
					send(output, new CAPFServerStoreCertReq { sessionId = session, certType = new CAPFCertificateTypeIE(1, 1), cert = new CAPFCertificateIE(certificates, 0) });
					var stored = (CAPFClientStoreCertRes)input.readMessage();
					if (stored.reason == null || stored.reason.reason != 1)
					{
						end(input, output, session, NOT_STORED, "The client did not store the certificate");
						return;
					}
					end(input, output, session, SUCCESS, "Certificate installed");
				}
				catch (Exception)
				{
					// The client went away.
				}
			}
		}

		/// <summary>
		/// Whether the proof is the challenge signed with the key's private half: either the raw
		/// RSA block of type 01 (the client's "NoDigest/RSA/PKCS1Block01Pad") or a SHA-224 RSA
		/// signature (its FIPS mode).
		/// </summary>
		private static bool proves(AsymmetricKeyParameter publicKey, byte[] challenge, byte[] proof)
		{
			try
			{
				var raw = new Pkcs1Encoding(new RsaEngine());
				raw.Init(false, publicKey);
				if (raw.ProcessBlock(proof, 0, proof.Length).SequenceEqual(challenge))
				{
					return true;
				}
			}
			catch (InvalidCipherTextException)
			{
			}
			ISigner verifier = SignerUtilities.GetSigner("SHA224withRSA");
			verifier.Init(false, publicKey);
			verifier.BlockUpdate(challenge, 0, challenge.Length);
			return verifier.VerifySignature(proof);
		}

		/// <summary>Ends the session and waits for the client, which closes the connection when it has the end.</summary>
		private static void end(CAPFMessageInputStream input, CAPFMessageOutputStream output, int session, byte reason, string info)
		{
			byte[] text = System.Text.Encoding.UTF8.GetBytes(info);
			send(output, new CAPFServerEndSessionEv { sessionId = session, reason = new CAPFReasonIE(reason, 1), reasonInfo = new CAPFReasonInfoIE(text, (short)text.Length) });
			input.readMessage();
		}

		private static void send(CAPFMessageOutputStream output, CAPFMessage message)
		{
			output.write(message);
			output.flush();
		}

		private static byte[] bytes(int count)
		{
			return SecureRandom.GetNextBytes(random, count);
		}

		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("usage: CapfServer FOLDER AUTHSTRING [PORT]");
				return 1;
			}
			int port = args.Length > 2 ? int.Parse(args[2]) : 3804;
			new CapfServer(args[0], args[1], port).start();
			Console.WriteLine("CAPF stand-in listening on 127.0.0.1:" + port + ", its CA and certificate trust list in " + args[0]);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
