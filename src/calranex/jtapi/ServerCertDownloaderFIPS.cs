/*
 * Downloads a signed certificate trust list over TFTP, parses its records, and writes their
 * certificates into a PKCS12 keystore file once the list's signature checks out.
 * updateServerCertificate runs the whole pipeline in order: up to three download attempts into a
 * fixed file under the str7 prefix, then parsing, then filling the keystore. It then verifies the
 * signature against the keystore already on disk when one exists, and stores the new keystore
 * last. Creating an instance first initializes FIPS mode. The static default password is used
 * whenever str8 is null or empty.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ServerCertDownloaderFIPS : global::java.lang.Object
	{
		/// <summary>
		/// Password for creating, reading back and storing keystores whenever str8 is null or
		/// empty; the static constructor sets it once.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static char[] defaultKeyStorePassword;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void cxm()
		{
		}

		/// <summary>
		/// FIPS initialization runs here, so it has happened before updateServerCertificate can be
		/// called on this instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ServerCertDownloaderFIPS()
		{
			global::com.calranex.jtapi.JTAPIFIPSManager.initializeFIPS();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.lang.Exception", "java.io.IOException", "java.net.UnknownHostException" })]
		public void updateServerCertificate(string str1, string str2, string str3, string str4, string str5, string str6, string str7, string str8, bool b)
		{
			// str3 is the server string later passed to receiveFile; if it is null or empty, no
			// work is done and the else branch throws.
			if (str3 != null && !java.lang.String.instancehelper_equals(str3, (object)java.lang.String.newhelper("")))
			{
				global::java.io.FileInputStream ctlInput = null;
				global::java.io.FileInputStream keyStoreInput = null;
				global::java.io.FileOutputStream keyStoreOutput = null;
				global::java.lang.Exception failure = null;
				// attempt counts failed downloads, and a success sets it to 3 to leave the loop;
				// received keeps the byte count from the last receiveFile call and is checked for
				// zero after the loop.
				int attempt = 0;
				int received = 0;
				// Declared outside the loop because, when no password is given, the keystore path
				// is built from this address's host address.
				global::java.net.InetAddress serverAddress = null;
				try
				{
					while (attempt < 3)
					{
						global::com.calranex.services.TFTPClient.TFTPClient tftpClient = null;
						global::java.io.FileOutputStream ctlOutput = null;
						try
						{
							// str5 is resolved, and its raw address bytes, rendered by
							// BytePrinter, form the remote name CTLCAPF<text>.tlv; the local copy
							// is str7 plus CTLFile.tlv.sgn by plain concatenation, so str7 "/tmp"
							// gives "/tmpCTLFile.tlv.sgn".
							serverAddress = global::java.net.InetAddress.getByName(str5);
							byte[] addressBytes = serverAddress.getAddress();
							string addressText = global::com.calranex.services.CAPFClient.util.BytePrinter.getStringFromBytes(addressBytes);
							string ctlFileName = new java.lang.StringBuffer().append("CTLCAPF").append(addressText).append(".tlv").toString();
							ctlOutput = new global::java.io.FileOutputStream(new java.lang.StringBuffer().append(str7).append("CTLFile.tlv.sgn").toString());
							if (global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled())
							{
								global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append(" CTL File Name for download =").append(ctlFileName).toString());
							}
							// str4 is parsed as the port; a non-numeric value throws
							// NumberFormatException inside this try, which counts as a failed
							// attempt and is retried.
							global::java.lang.Integer port = new global::java.lang.Integer(str4);
							tftpClient = new global::com.calranex.services.TFTPClient.TFTPClient();
							tftpClient.open();
							received = tftpClient.receiveFile(ctlFileName, 1, (global::java.io.OutputStream)ctlOutput, str3, port.intValue());
							((global::java.io.OutputStream)ctlOutput).flush();
							ctlOutput.close();
							tftpClient.close();
							// Setting attempt to 3 ends the while loop after one successful
							// download.
							attempt = 3;
						}
						catch (global::System.Exception downloadException)
						{
							// If the caught exception doesn't map to a java.lang.Exception, the
							// local file is closed and it is rethrown at once, with no retry.
							global::java.lang.Exception downloadError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(downloadException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
							if (downloadError == null)
							{
								if (ctlOutput != null)
								{
									ctlOutput.close();
								}
								throw;
							}
							if (ctlOutput != null)
							{
								ctlOutput.close();
							}
							if (tftpClient != null)
							{
								tftpClient.close();
							}
							global::java.lang.StringBuffer message = new java.lang.StringBuffer().append("Caught exception").append((object)downloadError).append(" Trying again Attempt #").append(attempt);
							// The message shows the attempt number from before the increment, so
							// it counts from 0; when the count reaches 3 the exception is rethrown
							// instead of looping, so at most three downloads are tried.
							attempt++;
							global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(message.toString());
							global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.logException(downloadError);
							if (attempt == 3)
							{
								throw downloadError;
							}
						}
						if (ctlOutput != null)
						{
							ctlOutput.close();
						}
					}

					// A download that reported 0 bytes counts as a failure even though no
					// exception occurred.
					if (received == 0)
					{
						global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("CTL file received from TFTP Server has zero size");
						throw new global::java.lang.Exception("CTL File size is zero");
					}
					// The saved file is read back whole; ReadRecord runs over those bytes, and
					// getLoad then supplies the payload that the loop below splits into records.
					ctlInput = new global::java.io.FileInputStream(new java.lang.StringBuffer().append(str7).append("CTLFile.tlv.sgn").toString());
					global::com.calranex.services.CTLParser.SignedFile signedFile = new global::com.calranex.services.CTLParser.SignedFile(global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT);
					signedFile.readAll(ctlInput);
					global::java.io.ByteArrayInputStream signedInput = new global::java.io.ByteArrayInputStream(signedFile.getAll());
					signedFile.ReadRecord(signedInput);
					byte[] payload = signedFile.getLoad();
					global::java.io.ByteArrayInputStream payloadInput = new global::java.io.ByteArrayInputStream(payload, 0, payload.Length);
					if (global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTraceEnabled())
					{
						global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTrace(new java.lang.StringBuffer().append("Size of pay load: ").append(payload.Length).toString());
					}
					bool recordRead = true;
					global::com.calranex.services.CTLParser.CTLRecord[] records = null;
					int recordCount = 0;
					// Reads records until ReadRecord returns false, growing the array by one each
					// time; for example, the third record allocates a length-3 array, copies the
					// first two and stores itself at index 2.
					while (recordRead)
					{
						global::com.calranex.services.CTLParser.CTLRecord record = new global::com.calranex.services.CTLParser.CTLRecord(global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT);
						recordRead = record.ReadRecord(payloadInput);
						if (recordRead)
						{
							recordCount++;
							global::com.calranex.services.CTLParser.CTLRecord[] previous = records;
							records = new global::com.calranex.services.CTLParser.CTLRecord[recordCount];
							if (previous != null)
							{
								global::System.Array.Copy(previous, 0, records, 0, recordCount - 1);
							}
							records[recordCount - 1] = record;
						}
					}
					// If no record was parsed, records stays null, so nothing is verified or
					// written and the method returns normally.
					if (records != null)
					{
						string keyStorePath;
						if (str8 != null && java.lang.String.instancehelper_length(str8) != 0)
						{
							keyStorePath = new java.lang.StringBuffer().append(str7).append("JtapiServerKeyStore").append("-").append(str1).append("-").append(str2).toString();
						}
						else
						{
							keyStorePath = new java.lang.StringBuffer().append(str7).append("JtapiServerKeyStore").append("-").append(serverAddress.getHostAddress()).toString();
						}
						// Creates a new PKCS12 store from the JsafeJCE provider; loading null
						// input starts it empty under the chosen password.
						global::java.security.KeyStore keyStore = global::java.security.KeyStore.getInstance("PKCS12", "JsafeJCE");
						keyStore.load((global::java.io.InputStream)null, str8 == null || java.lang.String.instancehelper_length(str8) == 0 ? global::com.calranex.jtapi.ServerCertDownloaderFIPS.defaultKeyStorePassword : java.lang.String.instancehelper_toCharArray(str8));
						for (int index = 0; index < records.Length; index++)
						{
							global::java.security.cert.X509Certificate certificate = records[index].getCert();
							if (certificate != null)
							{
								// The record's extracted file name, with all spaces and
								// backslashes removed, becomes the alias, so "My Cert\a" gives
								// "MyCerta"; a later record with the same alias replaces the
								// earlier entry.
								string alias = records[index].getExtractedFileName();
								alias = java.lang.String.instancehelper_replaceAll(alias, " ", "");
								alias = java.lang.String.instancehelper_replaceAll(alias, "\\\\", "");
								keyStore.setCertificateEntry(alias, (global::java.security.cert.Certificate)certificate);
								if (global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTraceEnabled())
								{
									global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTrace(new java.lang.StringBuffer().append(" CertFileName:").append(alias).toString());
									global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDetailedTrace(((global::java.security.cert.Certificate)certificate).toString());
								}
							}
							else if (global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled())
							{
								global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace(" Record does not contain any certificate");
							}
						}
						global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace("done writing... verifying signature with SAST...");
						global::java.io.File keyStoreFile = new global::java.io.File(keyStorePath);
						// The signer is looked up in the keystore already on disk; only the first
						// update, with none there yet, uses the freshly filled store. One that
						// can't be read fails the update.
						global::java.security.KeyStore trustStore = keyStore;
						if (keyStoreFile.exists())
						{
							keyStoreInput = new global::java.io.FileInputStream(keyStoreFile);
							trustStore = global::java.security.KeyStore.getInstance("PKCS12", "JsafeJCE");
							trustStore.load((global::java.io.InputStream)keyStoreInput, str8 == null || java.lang.String.instancehelper_length(str8) == 0 ? global::com.calranex.jtapi.ServerCertDownloaderFIPS.defaultKeyStorePassword : java.lang.String.instancehelper_toCharArray(str8));
						}
						// The alias named inside the signed file selects the signer; a missing
						// entry and a failed verification each throw, so the keystore is written
						// only after a successful check.
						string signerAlias = signedFile.getCertAlias();
						global::java.security.cert.X509Certificate signer = (global::java.security.cert.X509Certificate)trustStore.getCertificate(signerAlias);
						if (signer != null)
						{
							if (signedFile.verifySignature(signer))
							{
								if (global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTraceEnabled())
								{
									global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace("updateServerCert: SUCCESSFULLY verified Singature !!");
								}
							}
							else
							{
								global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("updateServerCert: couldn't verify Signature ");
								throw new global::java.lang.Exception(" Couldn't verify Signature");
							}
						}
						else
						{
							global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("updateServerCert: couldn't get certificate in CTL file");
							throw new global::java.lang.Exception(" Couldn't get certificate which signed CTL file in KeyStore");
						}
						// The file at keyStorePath is written last and replaced by a store holding
						// only the certificates from this download.
						keyStoreOutput = new global::java.io.FileOutputStream(keyStorePath);
						keyStore.store((global::java.io.OutputStream)keyStoreOutput, str8 == null || java.lang.String.instancehelper_length(str8) == 0 ? global::com.calranex.jtapi.ServerCertDownloaderFIPS.defaultKeyStorePassword : java.lang.String.instancehelper_toCharArray(str8));
						keyStoreOutput.close();
					}
				}
				catch (global::System.Exception exception)
				{
					// Any mapped failure from the steps above is logged and kept in failure, so
					// the finally block closes the streams before it is rethrown; unmapped
					// throwables propagate at once.
					global::java.lang.Exception error = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(exception, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (error == null)
					{
						throw;
					}
					global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append("updateServerCert: caught exception ").append((object)error).toString());
					global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.logException(error);
					failure = error;
				}
				finally
				{
					if (ctlInput != null)
					{
						ctlInput.close();
					}
					if (keyStoreInput != null)
					{
						keyStoreInput.close();
					}
					if (keyStoreOutput != null)
					{
						keyStoreOutput.close();
					}
				}
				// Rethrows after cleanup, so the caller still receives the original exception.
				if (failure != null)
				{
					throw failure;
				}
			}
			else
			{
				global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.errorTrace("updateServerCert: throwing exception : TFTP Server address String is invalid ");
				throw new global::java.lang.Exception("TFTP server address String is invalid");
			}
		}

		static ServerCertDownloaderFIPS()
		{
			defaultKeyStorePassword = java.lang.String.instancehelper_toCharArray("KEYSTORE_PASSWORD_PLACEHOLDER");
		}

	}
}
