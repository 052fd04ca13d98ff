namespace com.calranex.services.CTLParser
{
	/// <summary>
	/// A signed certificate trust list file: the alias of the signer's certificate (2-byte
	/// big-endian length, UTF-8), the payload (4-byte length, bytes: CTLRecords one after another)
	/// and the SHA-256 RSA signature of the payload made with the signer's key (2-byte length,
	/// bytes).
	/// </summary>
	public class SignedFile : java.lang.Object
	{
		private readonly com.calranex.services.CAPFClient.client.CAPFTraceModule trace;
		private byte[] all;
		private string certAlias;
		private byte[] load;
		private byte[] signature;

		public SignedFile(com.calranex.services.CAPFClient.client.CAPFTraceModule trace)
		{
			this.trace = trace;
		}

		public void readAll(java.io.FileInputStream fis)
		{
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			byte[] buffer = new byte[4096];
			for (int n; (n = fis.read(buffer, 0, buffer.Length)) > 0;)
			{
				bytes.write(buffer, 0, n);
			}
			all = bytes.toByteArray();
		}

		public byte[] getAll()
		{
			return all;
		}

		public void ReadRecord(java.io.ByteArrayInputStream bais)
		{
			certAlias = System.Text.Encoding.UTF8.GetString(CTLRecord.read(bais, CTLRecord.readLength(bais, 2)));
			load = CTLRecord.read(bais, CTLRecord.readLength(bais, 4));
			signature = CTLRecord.read(bais, CTLRecord.readLength(bais, 2));
			if (trace.capfDetailedTraceEnabled())
			{
				trace.capfDetailedTrace(new java.lang.StringBuffer().append("SignedFile: signer ").append(certAlias).append(", payload ").append(load.Length).append(" bytes").toString());
			}
		}

		public byte[] getLoad()
		{
			return load;
		}

		public string getCertAlias()
		{
			return certAlias;
		}

		public bool verifySignature(java.security.cert.X509Certificate xc)
		{
			java.security.Signature verifier = java.security.Signature.getInstance("SHA256withRSA");
			verifier.initVerify(xc.getPublicKey());
			verifier.update(load);
			return verifier.verify(signature);
		}
	}
}
