namespace com.calranex.services.CAPFClient
{
	/// <summary>
	/// Enrols a certificate for this application with a CAPF server: installCertificate connects
	/// by TLS, answers the server's requests and returns when the session ends.
	/// </summary>
	public interface CAPFClient
	{
		void installCertificate(string userName, string instanceID, string authString, string capfServer, string capfPort, string certPath, string passphrase);
		void installCertificate(string userName, string instanceID, string authString, string capfServer, string capfPort, string certPath);
		void installCertificate();
		CAPFCertInstallStatus getCertInstallStatus();
		void setCertStorePassphrase(string passphrase);
		void setServerCertStoreName(string storeName, string passphrase);
		void setCAPFPort(string port);
		int getCAPFPort();
		void setCertificatePath(string path);
		string getCertificatePath();
		void setCAPFServer(string server);
		string getCAPFServer();
		void setUserName(string name);
		string getUserName();
		void setInstanceID(string id);
		string getInstanceID();
		void setAutherizationString(string authString);
		string getAutherizationString();
	}

	/// <summary>How an enrolment ended: success, and the server's end-session reason (2: no connection).</summary>
	public interface CAPFCertInstallStatus
	{
		bool isSuccess();
		int getReason();
	}
}
