/*
 * Builds TLS socket factories from key store files on disk. The seven-argument getFactoryInstance
 * loads a trust store and a separate client key store; the five-argument one loads a single store
 * that serves as both key and trust material. The six- and four-argument overloads call these with
 * b set to false, which selects JKS stores, while true selects PKCS12 from a named security
 * provider. Each path writes its store paths and any failure into the caller's StringBuffer and
 * reports failure as an IOException. Store base names and default passphrases are static and set
 * once in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using StringBuffer = java.lang.StringBuffer;

namespace com.calranex.cti.client.implementation
{
    [SourceFile("CTQF")]
    public class JTAPISSLSocketFactory : java.lang.Object
    {
        /// <summary>
        /// Base name of the client store file; its path puts str1 in front and -str4-str5 after it.
        /// </summary>
        private static string clientKeyStoreName;

        private static char[] clientKeyStorePassphrase;

        /// <summary>
        /// Base name of the server store file; paths put str1 in front and a suffix chosen by the
        /// caller's method after it.
        /// </summary>
        private static string serverKeyStoreName;

        private static char[] serverKeyStorePassphrase;

        /// <summary>
        /// Platform line separator ending each message written to sb.
        /// </summary>
        private static string lineSeparator;

        /// <summary>
        /// Trust material comes from a server store file and the local key from a client store
        /// file. str1 prefixes both paths, str2 is an optional passphrase, str3 a host name or
        /// address, str4 and str5 form the client path suffix, sb collects trace text and b picks
        /// PKCS12 over JKS.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"})]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static javax.net.ssl.SSLSocketFactory getFactoryInstance(string str1, string str2, string str3, string str4, string str5, java.lang.StringBuffer sb, bool b)
        {
            char[] clientPassphrase;
            char[] serverPassphrase;
            // A non-empty str2 is the passphrase for both stores; null or empty falls back to the
            // two static default passphrases.
            if (str2 != null && java.lang.String.instancehelper_length(str2) != 0)
            {
                clientPassphrase = java.lang.String.instancehelper_toCharArray(str2);
                serverPassphrase = java.lang.String.instancehelper_toCharArray(str2);
            }
            else
            {
                clientPassphrase = JTAPISSLSocketFactory.clientKeyStorePassphrase;
                serverPassphrase = JTAPISSLSocketFactory.serverKeyStorePassphrase;
            }
            // Declared outside the try so the finally block can close whichever streams were
            // opened, even when a later step throws.
            java.io.FileInputStream serverStoreStream = null;
            java.io.FileInputStream clientStoreStream = null;
            try
            {
                // Resolution happens first, so an unresolvable host fails before any file is
                // opened; the address itself is used only in the default server store path.
                java.net.InetAddress hostAddress = java.net.InetAddress.getByName(str3);
                javax.net.ssl.SSLContext sslContext = javax.net.ssl.SSLContext.getInstance("TLS");
                java.security.KeyStore trustStore;
                java.security.KeyStore clientKeyStore;
                if (b)
                {
                    trustStore = java.security.KeyStore.getInstance("PKCS12", "JsafeJCE");
                    clientKeyStore = java.security.KeyStore.getInstance("PKCS12", "JsafeJCE");
                }
                else
                {
                    trustStore = java.security.KeyStore.getInstance("JKS");
                    clientKeyStore = java.security.KeyStore.getInstance("JKS");
                }
                // The manager algorithm defaults to SunX509 and switches to IbmX509 when the
                // java.vendor property contains the checked vendor string.
                string algorithm = "SunX509";
                if (java.lang.String.instancehelper_indexOf(java.lang.System.getProperty("java.vendor"), "IBM") != -1)
                {
                    algorithm = "IbmX509";
                }
                javax.net.ssl.KeyManagerFactory keyManagerFactory = javax.net.ssl.KeyManagerFactory.getInstance(algorithm);
                javax.net.ssl.TrustManagerFactory trustManagerFactory = javax.net.ssl.TrustManagerFactory.getInstance(algorithm);
                string serverStorePath;
                // With a passphrase given, the server path takes the same suffix as the client
                // path, e.g. prefix "dir/", str4 "a" and str5 "b" give
                // "dir/JtapiServerKeyStore-a-b"; without one it ends in the resolved host address
                // instead.
                if (str2 != null && java.lang.String.instancehelper_length(str2) != 0)
                {
                    serverStorePath = new StringBuffer().append(str1).append(JTAPISSLSocketFactory.serverKeyStoreName).append("-").append(str4).append("-").append(str5).toString();
                }
                else
                {
                    serverStorePath = new StringBuffer().append(str1).append(JTAPISSLSocketFactory.serverKeyStoreName).append("-").append(hostAddress.getHostAddress()).toString();
                }
                string clientStorePath = new StringBuffer().append(str1).append(JTAPISSLSocketFactory.clientKeyStoreName).append("-").append(str4).append("-").append(str5).toString();
                sb.append(new StringBuffer().append(" JTAPISSLSocketFactory.getFactoryInstance: initializing with ServerCertStore=").append(serverStorePath).append(JTAPISSLSocketFactory.lineSeparator).toString());
                sb.append(new StringBuffer().append(" JTAPISSLSocketFactory.getFactoryInstance: initializing with ClientCertStore=").append(clientStorePath).append(JTAPISSLSocketFactory.lineSeparator).toString());
                // Both files are opened before either is loaded, so a missing client file fails
                // while the server stream is already open, and the finally block closes it.
                serverStoreStream = new java.io.FileInputStream(serverStorePath);
                clientStoreStream = new java.io.FileInputStream(clientStorePath);
                trustStore.load((java.io.InputStream)serverStoreStream, serverPassphrase);
                clientKeyStore.load((java.io.InputStream)clientStoreStream, clientPassphrase);
                // The client store and its passphrase feed the key manager, so the client presents
                // that key; the server store only feeds the trust manager, which decides which
                // peer certificates are accepted.
                keyManagerFactory.init(clientKeyStore, clientPassphrase);
                trustManagerFactory.init(trustStore);
                // Passing null for the random source leaves the choice of randomness to the
                // SSLContext default.
                sslContext.init(keyManagerFactory.getKeyManagers(), trustManagerFactory.getTrustManagers(), null);
                javax.net.ssl.SSLSocketFactory socketFactory = sslContext.getSocketFactory();
                return socketFactory;
            }
            catch (System.Exception exception)
            {
                // MapException converts the caught exception to its Java form; a null result means
                // it is not a java.lang.Exception, and the original is rethrown unchanged.
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                sb.append(new StringBuffer().append("JTAPISSLSocketFactory.getFactoryInstance: Caught exception while creating factory").append((object)e).toString());
                sb.append(JTAPISSLSocketFactory.lineSeparator);
                // Other failures, such as a missing file or a wrong passphrase, are logged to sb
                // with the exception text and rethrown as an IOException carrying only the caught
                // exception's message.
                java.io.IOException ex = new java.io.IOException(java.lang.Throwable.instancehelper_getMessage(e));
                throw ex;
            }
            finally
            {
                if (serverStoreStream != null)
                {
                    serverStoreStream.close();
                }
                if (clientStoreStream != null)
                {
                    clientStoreStream.close();
                }
            }
        }

        /// <summary>
        /// Single-store variant: one file, named from str1, the server base name and the resolved
        /// address of str3, supplies both the local key and the trusted certificates. A non-empty
        /// str2 is its passphrase, otherwise the static server default is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"})]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static javax.net.ssl.SSLSocketFactory getFactoryInstance(string str1, string str2, string str3, java.lang.StringBuffer sb, bool b)
        {
            char[] passphrase;
            if (str2 != null && java.lang.String.instancehelper_length(str2) != 0)
            {
                passphrase = java.lang.String.instancehelper_toCharArray(str2);
            }
            else
            {
                passphrase = JTAPISSLSocketFactory.serverKeyStorePassphrase;
            }
            java.io.FileInputStream inputStream = null;
            try
            {
                java.net.InetAddress hostAddress = java.net.InetAddress.getByName(str3);
                javax.net.ssl.SSLContext sslContext = javax.net.ssl.SSLContext.getInstance("TLS");
                java.security.KeyStore keyStore;
                if (b)
                {
                    keyStore = java.security.KeyStore.getInstance("PKCS12", "JsafeJCE");
                }
                else
                {
                    keyStore = java.security.KeyStore.getInstance("JKS");
                }
                string algorithm = "SunX509";
                if (java.lang.String.instancehelper_indexOf(java.lang.System.getProperty("java.vendor"), "IBM") != -1)
                {
                    algorithm = "IbmX509";
                }
                javax.net.ssl.KeyManagerFactory keyManagerFactory = javax.net.ssl.KeyManagerFactory.getInstance(algorithm);
                javax.net.ssl.TrustManagerFactory trustManagerFactory = javax.net.ssl.TrustManagerFactory.getInstance(algorithm);
                string serverStorePath = new StringBuffer().append(str1).append(JTAPISSLSocketFactory.serverKeyStoreName).append("-").append(hostAddress.getHostAddress()).toString();
                sb.append(new StringBuffer().append(" JTAPISSLSocketFactory.getFactoryInstance: initializing with ServerCertStore=").append(serverStorePath).append(JTAPISSLSocketFactory.lineSeparator).toString());
                inputStream = new java.io.FileInputStream(serverStorePath);
                keyStore.load((java.io.InputStream)inputStream, passphrase);
                // The same store and passphrase feed both managers, so the local key and the
                // trusted certificates must be in one file.
                keyManagerFactory.init(keyStore, passphrase);
                trustManagerFactory.init(keyStore);
                sslContext.init(keyManagerFactory.getKeyManagers(), trustManagerFactory.getTrustManagers(), null);
                javax.net.ssl.SSLSocketFactory socketFactory = sslContext.getSocketFactory();
                return socketFactory;
            }
            catch (System.Exception exception)
            {
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                sb.append(new StringBuffer().append("JTAPISSLSocketFactory.getFactoryInstance: Caught exception while creating factory").append((object)e).toString());
                sb.append(JTAPISSLSocketFactory.lineSeparator);
                java.io.IOException ex = new java.io.IOException(java.lang.Throwable.instancehelper_getMessage(e));
                throw ex;
            }
            finally
            {
                if (inputStream != null)
                {
                    inputStream.close();
                }
            }
        }

        /// <summary>
        /// Private constructor: the class is used only through its static methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private JTAPISSLSocketFactory()
        {
        }

        /// <summary>
        /// Uses JKS stores by passing false for b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"})]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static javax.net.ssl.SSLSocketFactory getFactoryInstance(string str1, string str2, string str3, string str4, string str5, java.lang.StringBuffer sb)
        {
            return JTAPISSLSocketFactory.getFactoryInstance(str1, str2, str3, str4, str5, sb, false);
        }

        /// <summary>
        /// Uses a JKS store by passing false for b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"})]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static javax.net.ssl.SSLSocketFactory getFactoryInstance(string str1, string str2, string str3, java.lang.StringBuffer sb)
        {
            return JTAPISSLSocketFactory.getFactoryInstance(str1, str2, str3, sb, false);
        }

        /// <summary>
        /// Runs once before first use and sets the store base names, the default passphrases and
        /// the line separator that ends every message in sb.
        /// </summary>
        static JTAPISSLSocketFactory()
        {
            JTAPISSLSocketFactory.clientKeyStoreName = "JtapiClientKeyStore";
            JTAPISSLSocketFactory.clientKeyStorePassphrase = java.lang.String.instancehelper_toCharArray("<client-keystore-passphrase>");
            JTAPISSLSocketFactory.serverKeyStoreName = "JtapiServerKeyStore";
            JTAPISSLSocketFactory.serverKeyStorePassphrase = java.lang.String.instancehelper_toCharArray("<server-keystore-passphrase>");
            JTAPISSLSocketFactory.lineSeparator = java.lang.System.getProperty("line.separator");
        }
    }
}
