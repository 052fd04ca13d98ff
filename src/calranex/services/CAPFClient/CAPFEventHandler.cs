/*
 * Answers each request a CAPF server sends to this client, replying through the object that
 * arrives as the first argument of every handler. That object is used in two ways: as
 * CAPFServerInt to send replies, and as CAPFClientMgr for the instance ID, user name, certificate
 * path and install control. keyGenerationEv makes an RSA key pair and keeps it in a field. The
 * later signing, decryption and certificate storage events use that field, so key generation has
 * to run first in a session. Certificates go into a JKS keystore file named from the manager's
 * path, user name and instance ID, and fetch and delete rebuild the same name.
 */
using System;
using System.Runtime.CompilerServices;
using com.calranex.services.CAPFClient.client;
using com.evreren.jsafe;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.calranex.services.CAPFClient{
    /// <summary>
    /// Each handler gets the server object anew with its event; only the capfServer and keyPair
    /// fields carry state from one event to the next, and they are read and written without
    /// synchronization.
    /// </summary>
    [Implements(new[] { "com.calranex.services.CAPFClient.client.CAPFServerEv" })]
    public class CAPFEventHandler : global::java.lang.Object, com.calranex.services.CAPFClient.client.CAPFServerEv{
        // Most handlers overwrite this from obj before replying, so a reply goes to the object
        // that delivered the current event; endSessionEv and retryLaterEv leave it unchanged.
        private com.calranex.services.CAPFClient.client.CAPFServerInt capfServer;

        // Null until keyGenerationEv succeeds, and replaced by each later successful generation;
        // encryptionEv, decryptionEv and storeCertEv all read its private key.
        private com.evreren.jsafe.JSAFE_KeyPair keyPair;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string keyStoreName;

        // One password protects both the keystore file and the private key entry inside it;
        // storeCertEv writes with it and fetchCertEv loads with it, so a handler built with a
        // different password cannot open files written by another.
        private char[] keyStorePassword;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CAPFEventHandler(string str)
        {
            keyStoreName = "JtapiClientKeyStore";
            keyStorePassword = "KEYSTORE_PASSPHRASE".ToCharArray();
            // A null or empty argument keeps the default characters; for example "" leaves the
            // default, while "abc" gives the array {'a','b','c'}.
            if (str != null && str.Length != 0)
            {
                keyStorePassword = str.ToCharArray();
            }
            initialize();
        }

        public void initialize()
        {
            try
            {
                throw new java.lang.NoClassDefFoundError("com.rsa.jsafe.crypto.CryptoJ");
            }
            catch(global::System.Exception throwable)
            {
                ByteCodeHelper.MapException<global::System.Exception>(throwable, ByteCodeHelper.MapFlags.Unused);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CAPFEventHandler()
        {
            keyStoreName = "JtapiClientKeyStore";
            keyStorePassword = "KEYSTORE_PASSPHRASE".ToCharArray();
            initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void autherizationEv(object obj, int sessionId, byte version, byte authType, byte[] authInput)
        {
            // Casting through sbyte makes byte values above 127 negative, so 0xFF is traced as -1
            // and 0x82 as -126; the authType value is also used in the check below.
            var num = (int)(sbyte)version;
            var num2 = (int)(sbyte)authType;
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".autherizationEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(",version=");
                stringBuffer.append(num);
                stringBuffer.append(",authType=");
                stringBuffer.append(num2);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            // obj must implement both CAPFServerInt and CAPFClientMgr; a wrong type throws at the
            // cast, outside any catch, back to whoever delivered the event.
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            var cAPFClientMgr = (CAPFClientMgr)obj;
            // A type other than 2 only adds a trace line when tracing is on; the method then sends
            // the same reply in either case.
            if (num2 != 2 && CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer2 = new java.lang.StringBuffer();
                stringBuffer2.append(this);
                stringBuffer2.append(".autherizationEv: invalid autherization type requested by CAPF Server");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer2.toString());
            }
            var autherizationString = cAPFClientMgr.getAutherizationString();
            var text = "JTAPI successful response to Autherization request";
            // The client identifier is "CTI-" followed by the instance ID, so instance 7 gives
            // "CTI-7".
            var text2 = new java.lang.StringBuffer().append("CTI-").append(cAPFClientMgr.getInstanceID()).toString();
            // The protocol version sent back comes from the manager, not from the version in the
            // request, and is cut to a byte; status 1 is the success code the other replies in
            // this class also use.
            capfServer.sendAuthRes(sessionId, (byte)cAPFClientMgr.getCAPFProtocolVersion(), 1, text, text2, autherizationString);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void keyGenerationEv(object obj, int sessionId, short keySize)
        {
            var num = (int)keySize;
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".keyGenerationEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(",keySize=");
                stringBuffer.append(num);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            com.evreren.jsafe.JSAFE_PublicKey jSAFE_PublicKey = null;
            try
            {
                // A new SHA1Random generator is made on every event and seeded with 20 bytes from
                // its own generateSeed, so no random state carries over between calls.
                var jSAFE_SecureRandom = (JSAFE_SecureRandom)JSAFE_SecureRandom.getInstance("SHA1Random", "Java");
                var seed = jSAFE_SecureRandom.generateSeed(20);
                jSAFE_SecureRandom.seed(seed);
                keyPair = JSAFE_KeyPair.getInstance("RSA", "Java");
                // The array holds the modulus size in bits followed by the public exponent;
                // keySize 1024 gives {1024, 17}. Because keySize arrives as a short, the size
                // cannot be above 32767.
                var array = new[]
                {
                    num,
                    17
                };
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                {
                    var stringBuffer2 = new java.lang.StringBuffer();
                    stringBuffer2.append(this);
                    stringBuffer2.append(".keyGenerationEv: Modulus size:  ");
                    stringBuffer2.append(array[0]);
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer2.toString());
                    var stringBuffer3 = new java.lang.StringBuffer();
                    stringBuffer3.append(this);
                    stringBuffer3.append(".keyGenerationEv: Public Exponent:  ");
                    stringBuffer3.append(array[1]);
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer3.toString());
                }
                // No parameters object is passed; the int array and the seeded generator are all
                // the key generator gets.
                keyPair.generateInit((JSAFE_Parameters)null, array, jSAFE_SecureRandom);
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                {
                    var stringBuffer4 = new java.lang.StringBuffer();
                    stringBuffer4.append(this);
                    stringBuffer4.append(".keyGenerationEv: Generating the RSA keypair...");
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer4.toString());
                }
                keyPair.generate();
                // Only the public key goes to the server; the private key stays inside keyPair for
                // the events that follow.
                jSAFE_PublicKey = keyPair.getPublicKey();
            }
            catch(global::System.Exception ex)
            {
                // Only failures that map to java.lang.Exception are handled here; anything else,
                // such as a Java Error, is rethrown unchanged. Every catch below follows the same
                // pattern.
                var ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                var stringBuffer5 = new java.lang.StringBuffer();
                stringBuffer5.append(this);
                stringBuffer5.append(".keyGenerationEv  caught exception ");
                stringBuffer5.append(ex2);
                CAPFClientMgr.OUT.errorTrace(stringBuffer5.toString());
                CAPFClientMgr.OUT.logException(ex2);
                // No reply: there is no result to send, and the session ends by its timeout.
                return;
            }
            var text2 = "Key generation successful";
            // Reached only when generation finished, because the catch returns, so a non-null
            // public key is sent.
            capfServer.sendKeyGenRes(sessionId, 1, text2, jSAFE_PublicKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void encryptionEv(object obj, int sessionId, byte[] plainText)
        {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".encryptionEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            var array = plainText;
            byte[] array2 = null;
            try
            {
                // Seeding matches keyGenerationEv; the generator is handed to signInit with the
                // private key.
                var jSAFE_SecureRandom = (JSAFE_SecureRandom)JSAFE_SecureRandom.getInstance("SHA1Random", "Java");
                var seed = jSAFE_SecureRandom.generateSeed(20);
                jSAFE_SecureRandom.seed(seed);
                // If keyGenerationEv has not yet run, keyPair is null and this call fails inside
                // the try, taking the catch path and sending nothing.
                var privateKey = keyPair.getPrivateKey();
                // NoDigest means the server's bytes are signed as they are, without hashing, under
                // PKCS #1 block type 01 padding. The result is as long as the modulus, 128 bytes
                // for a 1024-bit key. That padding needs at least 11 bytes, so input longer than
                // the modulus length minus 11 fails and lands in the catch.
                var jSAFE_Signature = (JSAFE_Signature)JSAFE_Signature.getInstance("NoDigest/RSA/PKCS1Block01Pad", "Java");
                jSAFE_Signature.signInit(privateKey, jSAFE_SecureRandom);
                jSAFE_Signature.signUpdate(array, 0, array.Length);
                array2 = jSAFE_Signature.signFinal();
                // Clears the signer object's copy of key material once the result is out; keyPair
                // itself still holds the private key.
                jSAFE_Signature.clearSensitiveData();
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                {
                    var stringBuffer2 = new java.lang.StringBuffer();
                    stringBuffer2.append(this);
                    stringBuffer2.append(".encryptionEv: Encrypted data bytes lenth:");
                    stringBuffer2.append((array2 != null) ? array2.Length : 0);
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer2.toString());
                }
            }
            catch(global::System.Exception ex)
            {
                var ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                var stringBuffer3 = new java.lang.StringBuffer();
                stringBuffer3.append(this);
                stringBuffer3.append(".encryptionEv  caught exception ");
                stringBuffer3.append(ex2);
                CAPFClientMgr.OUT.errorTrace(stringBuffer3.toString());
                CAPFClientMgr.OUT.logException(ex2);
                // No reply: there is no result to send, and the session ends by its timeout.
                return;
            }
            var text = "successfully encrypted datablock";
            capfServer.sendEncryptRes(sessionId, 1, text, array2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void decryptionEv(object obj, int sessionId, byte[] encryptedText)
        {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".decryptionEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            byte[] array = null;
            try
            {
                // As in encryptionEv, a missing key pair or a null encryptedText fails inside the
                // try and is only logged.
                var privateKey = keyPair.getPrivateKey();
                var array2 = encryptedText;
                var jSAFE_AsymmetricCipher = (JSAFE_AsymmetricCipher)JSAFE_AsymmetricCipher.getInstance("RSA/PKCS1Block01Pad", "Java");
                jSAFE_AsymmetricCipher.decryptInit(privateKey);
                // RSA decryption never yields more bytes than its input, so a buffer the size of
                // the ciphertext always has room for the plaintext.
                array = new byte[array2.Length];
                var num = jSAFE_AsymmetricCipher.decryptUpdate(array2, 0, array2.Length, array, 0);
                // decryptUpdate returns the bytes it wrote, and decryptFinal writes the rest from
                // offset num; their sum is the plaintext length. For example, a 128-byte block
                // carrying 20 bytes can give 0 and then 20, so num2 is 20.
                var num2 = num + jSAFE_AsymmetricCipher.decryptFinal(array, num);
                // Trims the buffer to the real plaintext length, from 128 to 20 bytes in that
                // example, so the reply carries no trailing zeros.
                global::System.Array.Resize(ref array, num2);
                jSAFE_AsymmetricCipher.clearSensitiveData();
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                {
                    var stringBuffer2 = new java.lang.StringBuffer();
                    stringBuffer2.append(this);
                    stringBuffer2.append(".decryptionEv: Decrypted data (");
                    stringBuffer2.append(num2);
                    stringBuffer2.append(" bytes):");
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer2.toString());
                }
            }
            catch(global::System.Exception ex)
            {
                var ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                var stringBuffer3 = new java.lang.StringBuffer();
                stringBuffer3.append(this);
                stringBuffer3.append(".decryptionEv  caught exception ");
                stringBuffer3.append(ex2);
                CAPFClientMgr.OUT.errorTrace(stringBuffer3.toString());
                CAPFClientMgr.OUT.logException(ex2);
                // No reply: there is no result to send, and the session ends by its timeout.
                return;
            }
            var text = "successful decrypted datablock";
            capfServer.sendDecryptRes(sessionId, 1, text, array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void storeCertEv(object obj, int sessionId, byte certType, java.security.cert.X509Certificate[] certs)
        {
            // Same sbyte widening as in autherizationEv, so certType values above 127 are traced
            // as negative numbers.
            var num = (int)(sbyte)certType;
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".storeCertEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(",certType=");
                stringBuffer.append(num);
                stringBuffer.append(" certLength=");
                stringBuffer.append(certs.Length);
                stringBuffer.append(" ]");
                stringBuffer.append(" Cert=");
                stringBuffer.append((object)certs[0]);
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            var cAPFClientMgr = (CAPFClientMgr)obj;
            var instanceID = cAPFClientMgr.getInstanceID();
            var userName = cAPFClientMgr.getUserName();
            var certificatePath = cAPFClientMgr.getCertificatePath();
            java.io.FileOutputStream fileOutputStream = null;
            try
            {
                // No separator is added between the certificate path and the file name, so
                // certificatePath must end with one to name a directory. "certs/" with user "u"
                // and instance "7" gives "certs/JtapiClientKeyStore-u-7". fetchCertEv and
                // deleteCertEv build the same string.
                var text = new java.lang.StringBuffer().append(certificatePath).append("JtapiClientKeyStore").append("-").append(userName).append("-")
                                                       .append(instanceID).toString();
                var keyStore = java.security.KeyStore.getInstance("JKS");
                // Loading from a null stream creates a new empty keystore, so the file written
                // below holds only this one entry and replaces any earlier keystore at that path.
                keyStore.load(null, keyStorePassword);
                var privateKey = keyPair.getPrivateKey();
                // The private key is exported in its BER form and given to KeyFactory as PKCS #8.
                // Data in any other layout throws into the catch, which sends the failure reply.
                var array = privateKey.getKeyData("RSAPrivateKeyBER")[0];
                var keySpec = new java.security.spec.PKCS8EncodedKeySpec(array);
                var keyFactory = java.security.KeyFactory.getInstance("RSA");
                var key = keyFactory.generatePrivate(keySpec);
                // The alias is the user name followed directly by the instance ID, so "u" and "7"
                // give "u7"; fetchCertEv looks up its chain under the same alias. certs is stored
                // as the chain for the key.
                keyStore.setKeyEntry(new java.lang.StringBuffer().append(userName).append(instanceID).toString(), key, keyStorePassword, certs);
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                {
                    var stringBuffer2 = new java.lang.StringBuffer();
                    stringBuffer2.append(this);
                    stringBuffer2.append(".storeCertEv: StorePath=");
                    stringBuffer2.append(text);
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer2.toString());
                }
                // Opening the stream creates the file or empties an existing one. The path is
                // traced before this point, so a failed open still shows the attempted path.
                fileOutputStream = new java.io.FileOutputStream(text);
                keyStore.store(fileOutputStream, keyStorePassword);
                fileOutputStream.close();
                // Runs only after the store succeeded; when any earlier step fails, keyPair is
                // left as it was.
                keyPair.clearSensitiveData();
            }
            catch(global::System.Exception ex)
            {
                var ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                var stringBuffer3 = new java.lang.StringBuffer();
                stringBuffer3.append(this);
                stringBuffer3.append(".storeCertEv  caught exception ");
                stringBuffer3.append(ex2);
                CAPFClientMgr.OUT.errorTrace(stringBuffer3.toString());
                CAPFClientMgr.OUT.logException(ex2);
                // Any status but 1 tells the server that nothing was stored.
                capfServer.sendStoreCertRes(sessionId, 0, "failed to store the certificate");
                return;
            }
            finally
            {
                // The finally block runs after a successful try and also after the catch's return.
                // A close failure here is traced but not rethrown, so it does not change the reply
                // already chosen.
                try
                {
                    if (fileOutputStream != null)
                    {
                        fileOutputStream.close();
                    }
                }
                catch(global::System.Exception ex9)
                {
                    var ex10 = ByteCodeHelper.MapException<java.lang.Exception>(ex9, ByteCodeHelper.MapFlags.None);
                    if (ex10 == null)
                    {
                        throw;
                    }
                    var stringBuffer4 = new java.lang.StringBuffer();
                    stringBuffer4.append(this);
                    stringBuffer4.append(".storeCertEv  caught exception ");
                    stringBuffer4.append(ex10);
                    CAPFClientMgr.OUT.errorTrace(stringBuffer4.toString());
                }
            }
            // Reached only when the try completed, since the catch returns after sending status 0.
            var text2 = "successfully stored the certificate";
            capfServer.sendStoreCertRes(sessionId, 1, text2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void fetchCertEv(object obj, int sessionId, byte[] issuerDN, byte[] serialNumber)
        {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".fetchCertEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            var cAPFClientMgr = (CAPFClientMgr)obj;
            var userName = cAPFClientMgr.getUserName();
            var instanceID = cAPFClientMgr.getInstanceID();
            var certificatePath = cAPFClientMgr.getCertificatePath();
            var text =
                new java.lang.StringBuffer().append(certificatePath).append("JtapiClientKeyStore").append("-").append(userName).append("-").append(instanceID).toString();
            java.security.cert.Certificate[] array = null;
            java.security.KeyStore keyStore = null;
            java.io.FileInputStream fileInputStream = null;
            try
            {
                // If the file is missing, the open throws and keyStore stays null. The lookup
                // below is then skipped, and the handler ends with the not-found reply.
                fileInputStream = new java.io.FileInputStream(text);
                keyStore = java.security.KeyStore.getInstance("JKS");
                // If load fails, keyStore is set but not loaded. getCertificateChain on it then
                // throws KeyStoreException, which is logged below, and the result is again
                // not-found. No failure here stops the method.
                keyStore.load(fileInputStream, keyStorePassword);
            }
            catch(global::System.Exception ex)
            {
                var ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                var stringBuffer2 = new java.lang.StringBuffer();
                stringBuffer2.append(this);
                stringBuffer2.append(".fetchCertReq  caught exception ");
                stringBuffer2.append(ex2);
                CAPFClientMgr.OUT.errorTrace(stringBuffer2.toString());
                CAPFClientMgr.OUT.logException(ex2);
            }
            finally
            {
                try
                {
                    if (fileInputStream != null)
                    {
                        fileInputStream.close();
                    }
                }
                catch(global::System.Exception ex9)
                {
                    var ex10 = ByteCodeHelper.MapException<java.lang.Exception>(ex9, ByteCodeHelper.MapFlags.None);
                    if (ex10 == null)
                    {
                        throw;
                    }
                    var stringBuffer3 = new java.lang.StringBuffer();
                    stringBuffer3.append(this);
                    stringBuffer3.append(".fetchCertReq  caught exception ");
                    stringBuffer3.append(ex10);
                    CAPFClientMgr.OUT.errorTrace(stringBuffer3.toString());
                }
            }
            // issuerDN must be a DER-encoded name and serialNumber a big-endian two's-complement
            // integer. Both are parsed outside any try, so malformed input, or an empty serial
            // array, throws out of the handler.
            var x500Principal = new javax.security.auth.x500.X500Principal(issuerDN);
            var bigInteger = new java.math.BigInteger(serialNumber);
            try
            {
                if (keyStore != null)
                {
                    // Returns null when no entry has this alias. Null becomes an empty array
                    // below, so a missing alias, an unreadable file and no match all lead to
                    // status 3.
                    array = keyStore.getCertificateChain(new java.lang.StringBuffer().append(userName).append(instanceID).toString());
                }
            }
            catch(java.security.KeyStoreException ex19)
            {
                var ex20 = ByteCodeHelper.MapException<java.security.KeyStoreException>(ex19, ByteCodeHelper.MapFlags.NoRemapping);
                var stringBuffer5 = new java.lang.StringBuffer();
                stringBuffer5.append(this);
                stringBuffer5.append(".fetchCertReq  caught exception ");
                stringBuffer5.append(ex20);
                CAPFClientMgr.OUT.errorTrace(stringBuffer5.toString());
                CAPFClientMgr.OUT.logException(ex20);
            }
            if (array == null)
            {
                array = new java.security.cert.Certificate[0];
            }
            // Sized for the whole chain; num counts how many entries matched and marks how much of
            // this array is filled.
            var array2 = new java.security.cert.X509Certificate[array.Length];
            var num = 0;
            for (var i = 0; i < array.Length; i++)
            {
                // Each chain element is cast to X509Certificate; storeCertEv stores X509
                // certificates, so a chain it wrote passes the cast.
                var x509Certificate = (java.security.cert.X509Certificate)array[i];
                var serialNumber2 = x509Certificate.getSerialNumber();
                var issuerX500Principal = x509Certificate.getIssuerX500Principal();
                // Both the issuer and the serial must match. X500Principal.equals compares
                // canonical names, so an issuer that differs only in case or spacing can still
                // match.
                if (issuerX500Principal.equals(x500Principal) && serialNumber2.equals(bigInteger))
                {
                    array2[num++] = x509Certificate;
                }
            }
            if (num > 0)
            {
                var array4 = new java.security.cert.X509Certificate[num];
                // Copies only the filled part, so a 3-certificate chain with one match yields a
                // 1-element array.
                ByteCodeHelper.arraycopy(array2, 0, array4, 0, num);
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                {
                    var stringBuffer6 = new java.lang.StringBuffer();
                    stringBuffer6.append(this);
                    stringBuffer6.append(".fetchCertReq: Requested certificate found");
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer6.toString());
                }
                var text2 = "Requested certificate found";
                capfServer.sendFetchCertRes(sessionId, 1, text2, 1, array4);
            }
            else
            {
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                {
                    var stringBuffer7 = new java.lang.StringBuffer();
                    stringBuffer7.append(this);
                    stringBuffer7.append(".fetchCertReq: Requested certificate not found");
                    CAPFClientMgr.OUT.capfDebugTrace(stringBuffer7.toString());
                }
                var text3 = "Requested certificate not found";
                // The not-found reply uses status 3 and null certificates; the fourth argument is
                // 1 in both branches.
                capfServer.sendFetchCertRes(sessionId, 3, text3, 1, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteCertEv(object obj, int sessionId, byte[] issuerDN, byte[] serialNumber, byte reason, string reasonInfo)
        {
            var num = (int)(sbyte)reason;
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".deleteCertEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(",reason=");
                stringBuffer.append(num);
                stringBuffer.append(",reasonInfo=");
                stringBuffer.append(reasonInfo);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            var cAPFClientMgr = (CAPFClientMgr)obj;
            var userName = cAPFClientMgr.getUserName();
            var instanceID = cAPFClientMgr.getInstanceID();
            var certificatePath = cAPFClientMgr.getCertificatePath();
            // This is the same path storeCertEv writes. The reply below is the same whether or not
            // a file existed or was removed.
            var text = new java.lang.StringBuffer().append(certificatePath).append("JtapiClientKeyStore").append("-").append(userName).append("-").append(instanceID).toString();
            var file = new java.io.File(text);
            file.delete();
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            var text2 = "certificate deleted";
            // issuerDN and serialNumber are echoed back as received; unlike fetchCertEv, this
            // handler does not parse them.
            capfServer.sendDelCertRes(sessionId, issuerDN, serialNumber, 1, text2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void abortProcessEv(object obj, int sessionId)
        {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".abortProcessEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            // Only replies; no local state or key material changes here.
            capfServer.sendAbortProcRes(sessionId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void endSessionEv(object obj, int sessionId, byte reason, string reasonInfo)
        {
            var num = (int)(sbyte)reason;
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".endSessionEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(",reason=");
                stringBuffer.append(num);
                stringBuffer.append(",reasonInfo=");
                stringBuffer.append(reasonInfo);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            var cAPFClientMgr = (CAPFClientMgr)obj;
            // No reply is sent; the manager is told to abort the certificate install, and
            // capfServer keeps its previous value.
            cAPFClientMgr.abortInstallCertificate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void retryLaterEv(object obj, int sessionId, short delay)
        {
            var num = (int)delay;
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".retryLaterEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(",delay=");
                stringBuffer.append(num);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            var cAPFClientMgr = (CAPFClientMgr)obj;
            // A delay of 0 falls back to 90000 ms; any other value is passed on unchanged as
            // milliseconds, so a delay of 30 gives 30.
            var millis = 90000L;
            if (num != 0)
            {
                millis = num;
            }
            cAPFClientMgr.delayInstallCertificate(millis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void statusEnquiryEv(object obj, int sessionId)
        {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
            {
                var stringBuffer = new java.lang.StringBuffer();
                stringBuffer.append(this);
                stringBuffer.append(".statusEnquiryEv: received event [ sessionId=");
                stringBuffer.append(sessionId);
                stringBuffer.append(" ]");
                CAPFClientMgr.OUT.capfDebugTrace(stringBuffer.toString());
            }
            capfServer = (com.calranex.services.CAPFClient.client.CAPFServerInt)obj;
            var text = "Client is busy in current operation";
            // Always answers with status 8 and the busy text, whatever operation is actually
            // running.
            capfServer.sendStatusRes(sessionId, 8, text);
        }
    }
}
