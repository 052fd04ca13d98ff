/*
 * Handles the requests a certificate authority proxy server sends during certificate installation,
 * with each callback doing one step and answering that server, mostly with status 1 on success.
 * Every handler receives the sender as obj and casts it to CAPFServerIntFIPS to reply; some also
 * cast it to CAPFClientMgr for the user name, instance ID and certificate path. keyPair is shared
 * state: keyGenerationEv creates it, and encryptionEv, decryptionEv and storeCertEv use it, so key
 * generation must run first on the same handler. storeCertEv, fetchCertEv and deleteCertEv all
 * build the same keystore file path from the certificate path, keyStoreName, user name and
 * instance ID. A failure that reaches a catch block is logged, and no reply is sent for it.
 */
#region Imported types

using com.calranex.services.CAPFClient.client;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.math;
using java.security;
using java.security.cert;
using java.security.spec;
using javax.crypto;
using javax.security.auth.x500;
using System.Runtime.CompilerServices;

#endregion

namespace com.calranex.services.CAPFClient
{
	/// <summary>
	/// Implements the CAPFServerEv callbacks. One instance holds at most one key pair at a time, so
	/// sessions that use the same handler share that key.
	/// </summary>
	[SourceFile("CTQF"), ImplementsAttribute(new string[]{"com.calranex.services.CAPFClient.client.CAPFServerEv"})]
	public class CAPFEventHandlerFIPS : Object, CAPFServerEv
	{
		// Reassigned from obj at the start of most handlers, so a reply goes to whichever server
		// object delivered the current event.
		private CAPFServerIntFIPS capfServer;
		// Null until keyGenerationEv succeeds. A later key generation replaces it, and the earlier
		// private key is then gone.
		private KeyPair keyPair;
		// Base name of the keystore file, combined with the path, user and instance in
		// storeCertEv, fetchCertEv and deleteCertEv.
		[ModifiersAttribute(Modifiers.Private|Modifiers.Final)]
		private string keyStoreName;
		// Protects both the PKCS12 file and the private key entry inside it, so storing and
		// loading must use the same value.
		private char[] keyStorePassword;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAPFEventHandlerFIPS(string str)
		{
			this.keyStoreName = "JtapiClientKeyStore";
			this.keyStorePassword = "<client-keystore-password>".ToCharArray();
			// A null or empty argument keeps the built-in default password. Any other string
			// replaces it.
			if (str != null && str.Length != 0)
			{
				this.keyStorePassword = str.ToCharArray();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAPFEventHandlerFIPS() : this((string)null)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void autherizationEv(object obj, int i, byte b1, byte b2, byte[] barr)
		{
			// The sign-extending cast makes byte values above 127 show as negative in the trace.
			// For example, 0xFF appears as -1.
			int num = (sbyte)b1;
			int num2 = (sbyte)b2;
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".autherizationEv: received event [ sessionId=").append(i).append(",version=").append(num).append(",authType=").append(num2).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			CAPFClientMgr cAPFClientMgr = (CAPFClientMgr)obj;
			// A type other than 2 is only traced when tracing is on. The reply below is still sent
			// with status 1.
			if (num2 != 2 && CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".autherizationEv: invalid autherization type requested by CAPF Server").toString());
			}
			string autherizationString = cAPFClientMgr.getAutherizationString();
			string text = "JTAPI successful response to Autherization request";
			// Responder name from the instance ID. For example, instance "7" gives "CTI-7".
			string text2 = new java.lang.StringBuffer().append("CTI-").append(cAPFClientMgr.getInstanceID()).toString();
			this.capfServer.sendAuthRes(i, (byte)cAPFClientMgr.getCAPFProtocolVersion(), 1, text, text2, autherizationString);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void keyGenerationEv(object obj, int i, short s)
		{
			int num = (int)s;
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".keyGenerationEv: received event [ sessionId=").append(i).append(",keySize=").append(num).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			SecureRandom secureRandom = null;

			try
			{
				string text = "FIPS186PRNG";
				string text2 = "JsafeJCE";
				// Number of seed bytes requested from the generator before it is reseeded, not the
				// key size.
				int num2 = 1024;
				string text3 = "RSA";
				secureRandom = SecureRandom.getInstance(text, text2);
				byte[] seed = secureRandom.generateSeed(num2);
				secureRandom.setSeed(seed);
				KeyPairGenerator instance = KeyPairGenerator.getInstance(text3, text2);
				// The key size comes from the server's s value, widened to int. For example, 2048
				// gives a 2048-bit RSA key.
				instance.initialize(num, secureRandom);
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".keyGenerationEv: Generating the RSA keypair...").toString());
				}
				// Only the public half leaves this class. The private key stays in keyPair for the
				// signing, decryption and storage steps.
				this.keyPair = instance.generateKeyPair();
				string text4 = "Key generation successful";
				this.capfServer.sendKeyGenRes(i, 1, text4, this.keyPair.getPublic());
			}
			catch (System.Exception ex)
			{
				// Converts the .NET exception to its Java form. When no Java Exception matches,
				// the original is rethrown by the bare throw.
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				
				if (ex2 == null) {
					throw;
				}
				
				Exception ex3 = ex2;
				// Failure is only logged, and no key-generation reply goes to the server.
				CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".keyGenerationEv:  caught exception ").append(ex3).toString());
				CAPFClientMgr.OUT.logException(ex3);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void encryptionEv(object obj, int i, byte[] barr)
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".encryptionEv: received event [ sessionId=").append(i).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			SecureRandom secureRandom = null;

			try
			{
				string text = "FIPS186PRNG";
				string text2 = "JsafeJCE";
				int num = 1024;
				// The data block is signed with SHA-224 and the stored private key rather than
				// passed through a cipher. The signature bytes are what the server receives.
				string text3 = "SHA224withRSA";
				secureRandom = SecureRandom.getInstance(text, text2);
				byte[] seed = secureRandom.generateSeed(num);
				secureRandom.setSeed(seed);
				Signature instance = Signature.getInstance(text3, text2);
				instance.initSign(this.keyPair.getPrivate());
				// Signs the whole received block.
				instance.update(barr, 0, barr.Length);
				byte[] array2 = instance.sign();
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					// Reports 0 when sign returned null.
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".encryptionEv: Encrypted data bytes lenth:").append((array2 != null) ? array2.Length : 0).toString());
				}
				string text4 = "successfully encrypted datablock";
				this.capfServer.sendEncryptRes(i, 1, text4, array2);
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				
				if (ex2 == null) {
					throw;
				}
				
				Exception ex3 = ex2;
				CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".encryptionEv  caught exception ").append(ex3).toString());
				CAPFClientMgr.OUT.logException(ex3);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void decryptionEv(object obj, int i, byte[] barr)
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".decryptionEv: received event [ sessionId=").append(i).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			byte[] bytes = null;

			try
			{
				string text = "JsafeJCE";
				string text2 = "RSA/ECB/PKCS1Padding";
				bytes = barr;
				Cipher instance = Cipher.getInstance(text2, text);
				// Mode 2 is Cipher.DECRYPT_MODE, so the block is RSA-decrypted with PKCS#1 padding
				// using the private key from keyGenerationEv.
				instance.init(2, this.keyPair.getPrivate());
				// The buffer is sized by getOutputSize, which can exceed the bytes actually
				// produced, so it is cut to num3, the real count, before it is sent.
				byte[] array = new byte[instance.getOutputSize(bytes.Length)];
				int num = instance.update(bytes, 0, bytes.Length, array, 0);
				// doFinal writes its bytes after the num bytes that update already placed.
				int num2 = instance.doFinal(array, num);
				// For example, if update yields 0 bytes and doFinal yields 32, num3 is 32 and only
				// those 32 bytes are sent.
				int num3 = num + num2;
				System.Array.Resize(ref array, num3);
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".decryptionEv: Decrypted data (").append(num3).append(" bytes):").toString());
				}
				string text3 = "successful decrypted datablock";
				this.capfServer.sendDecryptRes(i, 1, text3, array);
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				
				if (ex2 == null) {
					throw;
				}
				
				Exception ex3 = ex2;
				CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".decryptionEv  caught exception ").append(ex3).toString());
				CAPFClientMgr.OUT.logException(ex3);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void storeCertEv(object obj, int i, byte b, X509Certificate[] xcarr)
		{
			int num = (sbyte)b;
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".storeCertEv: received event [ sessionId=").append(i).append(",certType=").append(num).append(" certLength=").append(xcarr.Length).append(" ]").append(" Cert=").append(xcarr[0]).toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			CAPFClientMgr cAPFClientMgr = (CAPFClientMgr)obj;
			string instanceID = cAPFClientMgr.getInstanceID();
			string userName = cAPFClientMgr.getUserName();
			string certificatePath = cAPFClientMgr.getCertificatePath();
			PrivateKey privateKey = null;

			try
			{
				// For example, path "/c/", user "u" and instance "1" give
				// "/c/JtapiClientKeyStore-u-1".
				string text = new java.lang.StringBuffer().append(certificatePath).append(this.keyStoreName).append("-").append(userName).append("-").append(instanceID).toString();
				KeyStore instance = KeyStore.getInstance("PKCS12", "JsafeJCE");
				// Loading from null creates an empty keystore, so the file written below holds
				// only this one entry.
				instance.load(null, this.keyStorePassword);
				// The private key is re-created from its PKCS#8 encoding through the provider's
				// RSA KeyFactory before it is stored.
				PKCS8EncodedKeySpec pKCS8EncodedKeySpec = new PKCS8EncodedKeySpec(this.keyPair.getPrivate().getEncoded());
				KeyFactory instance2 = KeyFactory.getInstance("RSA", "JsafeJCE");
				privateKey = instance2.generatePrivate(pKCS8EncodedKeySpec);
				// The alias is the user name directly followed by the instance ID, for example
				// "u1". fetchCertEv looks the chain up under the same alias. xcarr becomes the
				// chain stored with the key.
				instance.setKeyEntry(new java.lang.StringBuffer().append(userName).append(instanceID).toString(), privateKey, this.keyStorePassword, xcarr);
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".storeCertEv: StorePath=").append(text).toString());
				}
				// Opening the stream replaces any existing file at that path.
				FileOutputStream fileOutputStream = new FileOutputStream(text);
				instance.store(fileOutputStream, this.keyStorePassword);
				fileOutputStream.close();
				string text2 = "successfully stored the certificate";
				this.capfServer.sendStoreCertRes(i, 1, text2);
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				
				if (ex2 == null) {
					throw;
				}
				
				Exception ex3 = ex2;
				CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".storeCertEv  caught exception ").append(ex3).toString());
				CAPFClientMgr.OUT.logException(ex3);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void fetchCertEv(object obj, int i, byte[] barr1, byte[] barr2)
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".fetchCertEv: received event [ sessionId=").append(i).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			CAPFClientMgr cAPFClientMgr = (CAPFClientMgr)obj;
			string userName = cAPFClientMgr.getUserName();
			string instanceID = cAPFClientMgr.getInstanceID();
			string certificatePath = cAPFClientMgr.getCertificatePath();
			// Same path that storeCertEv writes and deleteCertEv removes.
			string text = new java.lang.StringBuffer().append(certificatePath).append(this.keyStoreName).append("-").append(userName).append("-").append(instanceID).toString();
			java.security.cert.Certificate[] array = null;
			KeyStore keyStore = null;
			FileInputStream fileInputStream = null;

			try
			{
				// If opening fails, keyStore stays null and no chain is read. If loading fails,
				// keyStore is set but unloaded, and the lookup below can then throw
				// KeyStoreException.
				fileInputStream = new FileInputStream(text);
				keyStore = KeyStore.getInstance("PKCS12", "JsafeJCE");
				keyStore.load(fileInputStream, this.keyStorePassword);
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				
				if (ex2 == null) {
					throw;
				}
				
				Exception ex3 = ex2;
				CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".fetchCertReq  caught exception ").append(ex3).toString());
				CAPFClientMgr.OUT.logException(ex3);
			}
			finally
			{
				// The stream is closed on every path. A failed close is traced but not passed on.
				try
				{
					if (fileInputStream != null)
					{
						fileInputStream.close();
					}
				}
				catch (System.Exception ex4)
				{
					Exception ex5 = ByteCodeHelper.MapException<Exception>(ex4, ByteCodeHelper.MapFlags.None);
					
					if (ex5 == null) {
						throw;
					}
					
					CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".fetchCertReq  caught exception ").append(ex5).toString());
				}
			}
			// barr1 is the issuer name in DER form, and barr2 is the serial number as big-endian
			// two's-complement bytes.
			X500Principal x500Principal = new X500Principal(barr1);
			BigInteger bigInteger = new BigInteger(barr2);
			try
			{
				if (keyStore != null)
				{
					// Uses the same alias that storeCertEv writes.
					array = keyStore.getCertificateChain(new java.lang.StringBuffer().append(userName).append(instanceID).toString());
				}
			}
			catch (KeyStoreException ex14)
			{
				KeyStoreException ex15 = ByteCodeHelper.MapException<KeyStoreException>(ex14, ByteCodeHelper.MapFlags.NoRemapping);
				
				if (ex15 != null) {
					KeyStoreException ex16 = ex15;
					CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".fetchCertReq  caught exception ").append(ex16).toString());
					CAPFClientMgr.OUT.logException(ex16);
				} else {
					throw;
				}
			}
			if (array == null)
			{
				// A missing chain becomes empty, so the result is "not found" instead of an
				// exception.
				array = new java.security.cert.Certificate[0];
			}
			// Sized to the whole chain. Matches are packed at the front and num counts them, for
			// example 1 match in a chain of 3.
			X509Certificate[] array2 = new X509Certificate[array.Length];
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				// Each chain entry is cast to X509Certificate.
				X509Certificate x509Certificate = (X509Certificate)array[j];
				BigInteger serialNumber = x509Certificate.getSerialNumber();
				X500Principal issuerX500Principal = x509Certificate.getIssuerX500Principal();
				// A certificate is kept only when both the issuer and the serial number equal the
				// requested values.
				if (issuerX500Principal.equals(x500Principal) && serialNumber.equals(bigInteger))
				{
					int num2 = num;
					num = num2 + 1;
					array2[num2] = (X509Certificate)array[j];
				}
			}
			if (num > 0)
			{
				// Copies just the num matched certificates into an exactly sized array for the
				// reply.
				X509Certificate[] array3 = new X509Certificate[num];
				ByteCodeHelper.arraycopy(array2, 0, (System.Array)array3, 0, num);
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".fetchCertReq: Requested certificate found").toString());
				}
				string text2 = "Requested certificate found";
				// Status 1 carries the matches.
				this.capfServer.sendFetchCertRes(i, 1, text2, 1, array3);
			}
			else
			{
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".fetchCertReq: Requested certificate not found").toString());
				}
				string text3 = "Requested certificate not found";
				// Status 3 with a null certificate array signals that nothing matched.
				this.capfServer.sendFetchCertRes(i, 3, text3, 1, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void deleteCertEv(object obj, int i, byte[] barr1, byte[] barr2, byte b, string str)
		{
			int num = (sbyte)b;
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".deleteCertEv: received event [ sessionId=").append(i).append(",reason=").append(num).append(",reasonInfo=").append(str).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			CAPFClientMgr cAPFClientMgr = (CAPFClientMgr)obj;
			string userName = cAPFClientMgr.getUserName();
			string instanceID = cAPFClientMgr.getInstanceID();
			string certificatePath = cAPFClientMgr.getCertificatePath();
			string pathname = new java.lang.StringBuffer().append(certificatePath).append(this.keyStoreName).append("-").append(userName).append("-").append(instanceID).toString();
			File file = new File(pathname);
			// Removes the keystore file that storeCertEv wrote for this user and instance.
			file.delete();
			this.capfServer = (CAPFServerIntFIPS)obj;
			string text = "certificate deleted";
			// Status 1 is sent whatever delete returned, and the received barr1 and barr2 are
			// passed back unchanged.
			this.capfServer.sendDelCertRes(i, barr1, barr2, 1, text);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void abortProcessEv(object obj, int i)
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".abortProcessEv: received event [ sessionId=").append(i).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			// Only acknowledges the abort for session i. No key or file state changes here.
			this.capfServer.sendAbortProcRes(i);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endSessionEv(object obj, int i, byte b, string str)
		{
			int num = (sbyte)b;
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".endSessionEv: received event [ sessionId=").append(i).append(",reason=").append(num).append(",reasonInfo=").append(str).append(" ]").toString());
			}
			// No reply is sent to the server. The manager is told to abort the installation.
			CAPFClientMgr cAPFClientMgr = (CAPFClientMgr)obj;
			cAPFClientMgr.abortInstallCertificate();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void retryLaterEv(object obj, int i, short s)
		{
			int num = (int)s;
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".retryLaterEv: received event [ sessionId=").append(i).append(",delay=").append(num).append(" ]").toString());
			}
			CAPFClientMgr cAPFClientMgr = (CAPFClientMgr)obj;
			// A server delay of 0 becomes 90000. Any other value is passed on as received, for
			// example 30 becomes 30.
			long delay = 90000L;
			if (num != 0)
			{
				delay = num;
			}
			cAPFClientMgr.delayInstallCertificate(delay);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void statusEnquiryEv(object obj, int i)
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(this).append(".statusEnquiryEv: received event [ sessionId=").append(i).append(" ]").toString());
			}
			this.capfServer = (CAPFServerIntFIPS)obj;
			string text = "Client is busy in current operation";
			// Always answers with status 8 and the busy text, whatever state the handler is in.
			this.capfServer.sendStatusRes(i, 8, text);
		}
	}
}
