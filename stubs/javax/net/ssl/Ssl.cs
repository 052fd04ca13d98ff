// Stand-in for javax.net.ssl and java.security.KeyStore of the Java class library: the types and
// members that the provider's TLS path (Provider.createSSLSocket, JTAPISSLSocketFactory,
// JTAPITLSHandshakeCompletedListener) calls. No TLS engine is behind them yet: getting a TLS
// context raises java.io.IOException, which the provider reports as a failed open.

namespace java.security
{
	public class KeyStore : lang.Object
	{
		public static KeyStore getInstance(string type) => new KeyStore();
		public static KeyStore getInstance(string type, string provider) => new KeyStore();
		public void load(io.InputStream stream, char[] password) => throw new io.IOException("key stores are not available in this stand-in");
	}
}

namespace javax.net.ssl
{
	public interface HandshakeCompletedListener : java.util.EventListener
	{
		void handshakeCompleted(HandshakeCompletedEvent hce);
	}

	public class HandshakeCompletedEvent : java.lang.Object
	{
	}

	public interface KeyManager { }

	public interface TrustManager { }

	public class KeyManagerFactory : java.lang.Object
	{
		public static KeyManagerFactory getInstance(string algorithm) => new KeyManagerFactory();
		public void init(java.security.KeyStore ks, char[] password) { }
		public KeyManager[] getKeyManagers() => new KeyManager[0];
	}

	public class TrustManagerFactory : java.lang.Object
	{
		public static TrustManagerFactory getInstance(string algorithm) => new TrustManagerFactory();
		public void init(java.security.KeyStore ks) { }
		public TrustManager[] getTrustManagers() => new TrustManager[0];
	}

	public class SSLContext : java.lang.Object
	{
		public static SSLContext getInstance(string protocol) => throw new java.io.IOException("TLS is not available in this stand-in");
		public void init(KeyManager[] km, TrustManager[] tm, object random) { }
		public SSLSocketFactory getSocketFactory() => new SSLSocketFactory();
	}

	public class SSLSocketFactory : java.lang.Object
	{
		public java.net.Socket createSocket() => new SSLSocket();
	}

	public class SSLSocket : java.net.Socket
	{
		public void connect(java.net.InetSocketAddress endpoint) => connect(endpoint, 0);
		public void addHandshakeCompletedListener(HandshakeCompletedListener listener) { }
		public void setEnabledProtocols(string[] protocols) { }
		public void setEnabledCipherSuites(string[] suites) { }
		public void setNeedClientAuth(bool need) { }
		public void startHandshake() => throw new java.io.IOException("TLS is not available in this stand-in");
	}
}
