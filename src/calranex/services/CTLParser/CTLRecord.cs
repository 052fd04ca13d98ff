namespace com.calranex.services.CTLParser
{
	/// <summary>
	/// One record of a certificate trust list: the name the certificate is filed under (2-byte
	/// big-endian length, UTF-8) and the certificate (4-byte length, DER).
	/// </summary>
	public class CTLRecord : java.lang.Object
	{
		private readonly com.calranex.services.CAPFClient.client.CAPFTraceModule trace;
		private string extractedFileName;
		private java.security.cert.X509Certificate cert;

		public CTLRecord(com.calranex.services.CAPFClient.client.CAPFTraceModule trace)
		{
			this.trace = trace;
		}

		/// <summary>Reads the next record; false when the payload has no more.</summary>
		public bool ReadRecord(java.io.ByteArrayInputStream bais)
		{
			int first = bais.read();
			if (first < 0)
			{
				return false;
			}
			int nameLength = (first << 8) | read(bais, 1)[0];
			extractedFileName = System.Text.Encoding.UTF8.GetString(read(bais, nameLength));
			cert = new java.security.cert.X509Certificate(read(bais, readLength(bais, 4)));
			if (trace.capfDetailedTraceEnabled())
			{
				trace.capfDetailedTrace(new java.lang.StringBuffer().append("CTLRecord: ").append(extractedFileName).toString());
			}
			return true;
		}

		public java.security.cert.X509Certificate getCert()
		{
			return cert;
		}

		public string getExtractedFileName()
		{
			return extractedFileName;
		}

		internal static int readLength(java.io.InputStream input, int size)
		{
			int length = 0;
			foreach (byte b in read(input, size))
			{
				length = (length << 8) | b;
			}
			return length;
		}

		internal static byte[] read(java.io.InputStream input, int count)
		{
			byte[] bytes = new byte[count];
			for (int done = 0; done < count;)
			{
				int n = input.read(bytes, done, count - done);
				if (n <= 0)
				{
					throw new java.io.EOFException("CTL file ends inside a record");
				}
				done += n;
			}
			return bytes;
		}
	}
}
