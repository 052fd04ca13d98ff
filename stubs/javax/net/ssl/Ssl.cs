// Stand-in for javax.net.ssl of the Java class library: the TLS client sockets that the provider
// (Provider.createSSLSocket, JTAPISSLSocketFactory) and the CAPF client open, over .NET's
// SslStream. Key managers hand the key entries of a key store to the handshake as client
// certificates; trust managers accept a server whose certificate, or one that signed its chain, is
// in their key store. As with Java's SSLSocket, host names are not checked.
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace javax.net.ssl
{
	public class SSLException : java.io.IOException
	{
		public SSLException(string message) : base(message) { }
		public SSLException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class SSLHandshakeException : SSLException
	{
		public SSLHandshakeException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public interface HandshakeCompletedListener : java.util.EventListener
	{
		void handshakeCompleted(HandshakeCompletedEvent hce);
	}

	public class HandshakeCompletedEvent : java.lang.Object
	{
		private readonly SslStream stream;

		internal HandshakeCompletedEvent(SslStream stream) { this.stream = stream; }

		public override string toString() => "HandshakeCompletedEvent[" + stream.SslProtocol + ", " + stream.CipherAlgorithm + "]";
	}

	public interface KeyManager { }

	public interface TrustManager { }

	/// <summary>The key entries of a key store: each a private key with its certificate chain.</summary>
	internal sealed class StoreKeyManager : java.lang.Object, KeyManager
	{
		internal readonly List<KeyValuePair<AsymmetricKeyParameter, BcCertificate[]>> entries;

		internal StoreKeyManager(java.security.KeyStore store) { entries = store.keyEntries().ToList(); }

		/// <summary>The entries as .NET certificates with their private keys, by way of PKCS#12.</summary>
		internal X509Certificate2Collection certificates()
		{
			var result = new X509Certificate2Collection();
			foreach (KeyValuePair<AsymmetricKeyParameter, BcCertificate[]> entry in entries)
			{
				Pkcs12Store store = new Pkcs12StoreBuilder().Build();
				store.SetKeyEntry("key", new AsymmetricKeyEntry(entry.Key), entry.Value.Select(c => new X509CertificateEntry(c)).ToArray());
				var bytes = new global::System.IO.MemoryStream();
				char[] password = "tls".ToCharArray();
				store.Save(bytes, password, new Org.BouncyCastle.Security.SecureRandom());
				result.Add(new X509Certificate2(bytes.ToArray(), "tls", X509KeyStorageFlags.Exportable));
			}
			return result;
		}
	}

	/// <summary>The certificates of a key store, trusted as servers and as signers of server chains.</summary>
	internal sealed class StoreTrustManager : java.lang.Object, TrustManager
	{
		private readonly List<BcCertificate> trusted;

		internal StoreTrustManager(java.security.KeyStore store) { trusted = store.certificates().ToList(); }

		/// <summary>
		/// Only issuer names and signatures are compared; unlike Java's default trust manager,
		/// validity dates and basic constraints are not checked.
		/// </summary>
		internal bool trusts(X509Certificate certificate, X509Chain chain)
		{
			var parser = new Org.BouncyCastle.X509.X509CertificateParser();
			BcCertificate current = parser.ReadCertificate(certificate.GetRawCertData());
			List<BcCertificate> presented = chain == null ? new List<BcCertificate>() : chain.ChainElements.Cast<X509ChainElement>().Select(e => parser.ReadCertificate(e.Certificate.RawData)).ToList();
			for (int depth = 0; depth < 10; depth++)
			{
				if (trusted.Any(t => t.Equals(current)) || trusted.Any(t => signs(t, current)))
				{
					return true;
				}
				BcCertificate issuer = presented.FirstOrDefault(p => !p.Equals(current) && signs(p, current));
				if (issuer == null)
				{
					return false;
				}
				current = issuer;
			}
			return false;
		}

		private static bool signs(BcCertificate issuer, BcCertificate certificate)
		{
			if (!issuer.SubjectDN.Equivalent(certificate.IssuerDN))
			{
				return false;
			}
			try
			{
				certificate.Verify(issuer.GetPublicKey());
				return true;
			}
			catch (global::System.Exception)
			{
				return false;
			}
		}
	}

	public class KeyManagerFactory : java.lang.Object
	{
		private KeyManager[] managers = new KeyManager[0];

		/// <summary>
		/// The algorithm name is ignored, so no name gives NoSuchAlgorithmException as in Java, and
		/// init ignores the password that Java uses to recover the private keys.
		/// </summary>
		public static KeyManagerFactory getInstance(string algorithm) => new KeyManagerFactory();
		public void init(java.security.KeyStore ks, char[] password) { managers = new KeyManager[] { new StoreKeyManager(ks) }; }
		public KeyManager[] getKeyManagers() => managers;
	}

	public class TrustManagerFactory : java.lang.Object
	{
		private TrustManager[] managers = new TrustManager[0];

		public static TrustManagerFactory getInstance(string algorithm) => new TrustManagerFactory();
		public void init(java.security.KeyStore ks) { managers = new TrustManager[] { new StoreTrustManager(ks) }; }
		public TrustManager[] getTrustManagers() => managers;
	}

	public class SSLContext : java.lang.Object
	{
		internal KeyManager[] keyManagers = new KeyManager[0];
		internal TrustManager[] trustManagers = new TrustManager[0];

		public static SSLContext getInstance(string protocol) => new SSLContext();

		public void init(KeyManager[] km, TrustManager[] tm, object random)
		{
			keyManagers = km ?? new KeyManager[0];
			// A null trust manager array leaves none, so every server is rejected; Java instead
			// falls back to the default trust managers.
			trustManagers = tm ?? new TrustManager[0];
		}

		public SSLSocketFactory getSocketFactory() => new SSLSocketFactory(this);
	}

	public class SSLSocketFactory : java.lang.Object
	{
		private readonly SSLContext context;

		internal SSLSocketFactory(SSLContext context) { this.context = context; }

		public java.net.Socket createSocket() => new SSLSocket(context);

		public java.net.Socket createSocket(string host, int port)
		{
			var socket = new SSLSocket(context);
			socket.connect(new java.net.InetSocketAddress(host, port), 0);
			return socket;
		}
	}

	/// <summary>A TLS client socket: the handshake runs on startHandshake or on first use of a stream.</summary>
	public class SSLSocket : java.net.Socket
	{
		private readonly SSLContext context;
		private readonly List<HandshakeCompletedListener> listeners = new List<HandshakeCompletedListener>();
		private SslProtocols protocols = SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls;
		private string host;
		private SslStream stream;
		private java.io.InputStream input;
		private java.io.OutputStream output;

		internal SSLSocket(SSLContext context) { this.context = context; }

		public void connect(java.net.InetSocketAddress endpoint) => connect(endpoint, 0);

		public override void connect(java.net.InetSocketAddress endpoint, int timeout)
		{
			host = endpoint.host ?? endpoint.address.getHostAddress();
			base.connect(endpoint, timeout);
		}

		public void addHandshakeCompletedListener(HandshakeCompletedListener listener) => listeners.Add(listener);

		/// <summary>The TLS versions to offer: "TLSv1", "TLSv1.1", "TLSv1.2".</summary>
		public void setEnabledProtocols(string[] names)
		{
			protocols = 0;
			foreach (string name in names)
			{
				// Any name other than the two listed maps to TLS 1.0, where Java throws
				// IllegalArgumentException for an unsupported name.
				protocols |= name == "TLSv1.2" ? SslProtocols.Tls12 : name == "TLSv1.1" ? SslProtocols.Tls11 : SslProtocols.Tls;
			}
		}

		/// <summary>The platform's TLS picks the cipher suite; the names are not applied.</summary>
		public void setEnabledCipherSuites(string[] suites) { }

		public void setNeedClientAuth(bool need) { }

		public void startHandshake()
		{
			lock (listeners)
			{
				// A second call does nothing and listeners hear only the first handshake, whereas
				// Java's startHandshake on a connected socket starts a new handshake.
				if (stream != null)
				{
					return;
				}
				var trust = context.trustManagers.OfType<StoreTrustManager>().ToList();
				var certificates = new X509Certificate2Collection();
				foreach (StoreKeyManager manager in context.keyManagers.OfType<StoreKeyManager>())
				{
					certificates.AddRange(manager.certificates());
				}
				// The first client certificate is sent whatever issuers the server asks for,
				// unlike Java's key manager, which chooses by issuer and key type.
				var ssl = new SslStream(new global::System.Net.Sockets.NetworkStream(socket, true), false, (sender, certificate, chain, errors) => trust.Any(t => t.trusts(certificate, chain)), (sender, target, local, remote, issuers) => local.Count > 0 ? local[0] : null);
				try
				{
					ssl.AuthenticateAsClient(host, certificates, protocols, false);
				}
				catch (global::System.Exception e) when (!(e is java.lang.Throwable))
				{
					throw new SSLHandshakeException("TLS handshake with " + host + " failed: " + e.Message, e);
				}
				stream = ssl;
			}
			foreach (HandshakeCompletedListener listener in listeners)
			{
				listener.handshakeCompleted(new HandshakeCompletedEvent(stream));
			}
		}

		public override java.io.InputStream getInputStream()
		{
			startHandshake();
			return input ?? (input = new java.io.NativeInputStream(stream));
		}

		public override java.io.OutputStream getOutputStream()
		{
			startHandshake();
			return output ?? (output = new java.io.NativeOutputStream(stream));
		}
	}
}
