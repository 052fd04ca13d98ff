/*
 * Describes both directions of a CAPF session as the application's handler sees them. The client
 * manager calls a CAPFServerEv method for each server request, and the handler answers through
 * CAPFServerInt, or CAPFServerIntFIPS when its keys come from java.security, passing back the
 * sessionId it was given. The two answer interfaces share every method except sendKeyGenRes, whose
 * key type differs. CAPFClientMgr gives handlers the enrolment settings and lets them abort or
 * delay the installation.
 */
namespace com.calranex.services.CAPFClient.client
{
	/// <summary>The CAPF server's requests, as the client manager hands them to the application's handler.</summary>
	public interface CAPFServerEv
	{
		/// <summary>
		/// The parameters after sessionId match the version, auth type and random elements of a
		/// CAPFServerAutherizationReq; the handler's reply is sendAuthRes with the same sessionId.
		/// </summary>
		void autherizationEv(object obj, int sessionId, byte version, byte authType, byte[] random);
		void keyGenerationEv(object obj, int sessionId, short keySize);
		void encryptionEv(object obj, int sessionId, byte[] data);
		void decryptionEv(object obj, int sessionId, byte[] data);
		void storeCertEv(object obj, int sessionId, byte certType, java.security.cert.X509Certificate[] certs);
		void fetchCertEv(object obj, int sessionId, byte[] issuerName, byte[] serialNumber);
		void deleteCertEv(object obj, int sessionId, byte[] issuerName, byte[] serialNumber, byte reason, string reasonInfo);
		void abortProcessEv(object obj, int sessionId);
		void endSessionEv(object obj, int sessionId, byte reason, string reasonInfo);
		void retryLaterEv(object obj, int sessionId, short delay);
		void statusEnquiryEv(object obj, int sessionId);
	}

	/// <summary>The handler's answers, which the client manager sends to the CAPF server.</summary>
	public interface CAPFServerInt
	{
		void sendAuthRes(int sessionId, byte version, byte reason, string reasonInfo, string deviceName, string extraInfo);
		/// <summary>
		/// This key type fits the CAPFPublicKeyIE constructor, which stores the key's
		/// RSAPublicKeyBER data as the element's bytes.
		/// </summary>
		void sendKeyGenRes(int sessionId, byte reason, string reasonInfo, com.evreren.jsafe.JSAFE_PublicKey publicKey);
		void sendEncryptRes(int sessionId, byte reason, string reasonInfo, byte[] data);
		void sendDecryptRes(int sessionId, byte reason, string reasonInfo, byte[] data);
		void sendStoreCertRes(int sessionId, byte reason, string reasonInfo);
		void sendFetchCertRes(int sessionId, byte reason, string reasonInfo, byte certType, java.security.cert.X509Certificate[] certs);
		void sendDelCertRes(int sessionId, byte[] issuerName, byte[] serialNumber, byte reason, string reasonInfo);
		void sendAbortProcRes(int sessionId);
		void sendStatusRes(int sessionId, byte reason, string reasonInfo);
	}

	/// <summary>The FIPS manager's answers: the key generation hands on a java.security key.</summary>
	public interface CAPFServerIntFIPS
	{
		void sendAuthRes(int sessionId, byte version, byte reason, string reasonInfo, string deviceName, string extraInfo);
		/// <summary>
		/// This key type fits CAPFPublicKeyIEFIPS, which stores publicKey.getEncoded() and goes out
		/// under its own element tag.
		/// </summary>
		void sendKeyGenRes(int sessionId, byte reason, string reasonInfo, java.security.PublicKey publicKey);
		void sendEncryptRes(int sessionId, byte reason, string reasonInfo, byte[] data);
		void sendDecryptRes(int sessionId, byte reason, string reasonInfo, byte[] data);
		void sendStoreCertRes(int sessionId, byte reason, string reasonInfo);
		void sendFetchCertRes(int sessionId, byte reason, string reasonInfo, byte certType, java.security.cert.X509Certificate[] certs);
		void sendDelCertRes(int sessionId, byte[] issuerName, byte[] serialNumber, byte reason, string reasonInfo);
		void sendAbortProcRes(int sessionId);
		void sendStatusRes(int sessionId, byte reason, string reasonInfo);
	}

	/// <summary>A client manager as the handlers see it; OUT is the trace module of all CAPF code.</summary>
	public interface CAPFClientMgr
	{
		/// <summary>
		/// A single static instance, shared by every caller that refers to CAPFClientMgr.OUT.
		/// </summary>
		public static readonly CAPFTraceModule OUT = new CAPFTraceModule("CAPF");

		string getAutherizationString();
		string getInstanceID();
		string getUserName();
		string getCertificatePath();
		byte getCAPFProtocolVersion();
		void abortInstallCertificate();
		void delayInstallCertificate(long delay);
	}
}
