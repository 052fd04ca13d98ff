namespace com.calranex.services.CAPFClient.protocol
{
	/// <summary>
	/// One information element of a CAPF message. On the wire it is a tag byte (its class's place
	/// in CAPFMessage's element list), a 2-byte big-endian length and the value; length holds the
	/// value's size in bytes.
	/// </summary>
	[IKVM.Attributes.SourceFile("CTQF")]
	public abstract class CAPFInformationElement : java.lang.Object
	{
		public short length;

		internal abstract void writeValue(System.IO.BinaryWriter w);

		internal abstract void readValue(System.IO.BinaryReader r, int size);

		internal static void writeShort(System.IO.BinaryWriter w, int value)
		{
			w.Write((byte)(value >> 8));
			w.Write((byte)value);
		}

		internal static int readShort(System.IO.BinaryReader r)
		{
			int high = r.ReadByte();
			return (high << 8) | r.ReadByte();
		}
	}

	/// <summary>An element holding one byte.</summary>
	public abstract class CAPFByteIE : CAPFInformationElement
	{
		internal abstract byte value { get; set; }
		internal override void writeValue(System.IO.BinaryWriter w) => w.Write(value);
		internal override void readValue(System.IO.BinaryReader r, int size) => value = r.ReadByte();
	}

	/// <summary>An element holding a 2-byte number.</summary>
	public abstract class CAPFShortIE : CAPFInformationElement
	{
		internal abstract short value { get; set; }
		internal override void writeValue(System.IO.BinaryWriter w) => writeShort(w, value);
		internal override void readValue(System.IO.BinaryReader r, int size) => value = (short)readShort(r);
	}

	/// <summary>An element holding bytes.</summary>
	public abstract class CAPFBytesIE : CAPFInformationElement
	{
		internal abstract byte[] value { get; set; }
		internal override void writeValue(System.IO.BinaryWriter w) => w.Write(value ?? new byte[0]);
		internal override void readValue(System.IO.BinaryReader r, int size) => value = r.ReadBytes(size);
	}

	public class CAPFVersionIE : CAPFByteIE
	{
		public byte version;
		internal CAPFVersionIE() { }
		public CAPFVersionIE(byte version, short length) { this.version = version; this.length = length; }
		internal override byte value { get => version; set => version = value; }
	}

	public class CAPFReasonIE : CAPFByteIE
	{
		public byte reason;
		internal CAPFReasonIE() { }
		public CAPFReasonIE(byte reason, short length) { this.reason = reason; this.length = length; }
		internal override byte value { get => reason; set => reason = value; }
	}

	public class CAPFCertificateTypeIE : CAPFByteIE
	{
		public byte certificateType;
		internal CAPFCertificateTypeIE() { }
		public CAPFCertificateTypeIE(byte certificateType, short length) { this.certificateType = certificateType; this.length = length; }
		internal override byte value { get => certificateType; set => certificateType = value; }
	}

	/// <summary>The kind of authorization the CAPF server asks for (2: an authentication string).</summary>
	public class CAPFAuthTypeIE : CAPFByteIE
	{
		public byte authType;
		internal CAPFAuthTypeIE() { }
		public CAPFAuthTypeIE(byte authType, short length) { this.authType = authType; this.length = length; }
		internal override byte value { get => authType; set => authType = value; }
	}

	/// <summary>The size in bits of the key pair the client is to generate.</summary>
	public class CAPFKeySizeIE : CAPFShortIE
	{
		public short keySize;
		internal CAPFKeySizeIE() { }
		public CAPFKeySizeIE(short keySize, short length) { this.keySize = keySize; this.length = length; }
		internal override short value { get => keySize; set => keySize = value; }
	}

	/// <summary>How long the client waits before it connects again, in seconds.</summary>
	public class CAPFDelayIE : CAPFShortIE
	{
		public short delay;
		internal CAPFDelayIE() { }
		public CAPFDelayIE(short delay, short length) { this.delay = delay; this.length = length; }
		internal override short value { get => delay; set => delay = value; }
	}

	public class CAPFReasonInfoIE : CAPFBytesIE
	{
		public byte[] reasonInfo;
		internal CAPFReasonInfoIE() { }
		public CAPFReasonInfoIE(byte[] reasonInfo, short length) { this.reasonInfo = reasonInfo; this.length = length; }
		internal override byte[] value { get => reasonInfo; set => reasonInfo = value; }
	}

	public class CAPFDeviceIDIE : CAPFBytesIE
	{
		public byte[] deviceID;
		internal CAPFDeviceIDIE() { }
		public CAPFDeviceIDIE(byte[] deviceID, short length) { this.deviceID = deviceID; this.length = length; }
		internal override byte[] value { get => deviceID; set => deviceID = value; }
	}

	public class CAPFAutherizationStringIE : CAPFBytesIE
	{
		public byte[] autherizationString;
		internal CAPFAutherizationStringIE() { }
		public CAPFAutherizationStringIE(byte[] autherizationString, short length) { this.autherizationString = autherizationString; this.length = length; }
		internal override byte[] value { get => autherizationString; set => autherizationString = value; }
	}

	public class CAPFDataBlockIE : CAPFBytesIE
	{
		public byte[] dataBlock;
		internal CAPFDataBlockIE() { }
		public CAPFDataBlockIE(byte[] dataBlock, short length) { this.dataBlock = dataBlock; this.length = length; }
		internal override byte[] value { get => dataBlock; set => dataBlock = value; }
	}

	/// <summary>The random bytes of an authorization request.</summary>
	public class CAPFRandomIE : CAPFBytesIE
	{
		public byte[] random;
		internal CAPFRandomIE() { }
		public CAPFRandomIE(byte[] random, short length) { this.random = random; this.length = length; }
		internal override byte[] value { get => random; set => random = value; }
	}

	/// <summary>The client's public key, as the DER SubjectPublicKeyInfo in keyData.</summary>
	public class CAPFPublicKeyIE : CAPFBytesIE
	{
		public byte[] keyData;
		internal CAPFPublicKeyIE() { }
		public CAPFPublicKeyIE(com.evreren.jsafe.JSAFE_PublicKey publicKey, short length) { this.keyData = publicKey.getKeyData("RSAPublicKeyBER")[0]; this.length = length; }
		internal override byte[] value { get => keyData; set => keyData = value; }
	}

	/// <summary>The client's public key from the FIPS key generation, as its encoded form.</summary>
	public class CAPFPublicKeyIEFIPS : CAPFPublicKeyIE
	{
		internal CAPFPublicKeyIEFIPS() { }
		public CAPFPublicKeyIEFIPS(java.security.PublicKey publicKey, short length) { this.keyData = publicKey.getEncoded(); this.length = length; }
	}

	/// <summary>Certificates: a count byte, then each as a 2-byte length and its DER encoding.</summary>
	public class CAPFCertificateIE : CAPFInformationElement
	{
		public java.security.cert.X509Certificate[] certs;

		internal CAPFCertificateIE() { }

		public CAPFCertificateIE(java.security.cert.X509Certificate[] certs, short length)
		{
			this.certs = certs;
			this.length = length;
		}

		internal override void writeValue(System.IO.BinaryWriter w)
		{
			w.Write((byte)certs.Length);
			foreach (java.security.cert.X509Certificate cert in certs)
			{
				byte[] der = cert.getEncoded();
				writeShort(w, der.Length);
				w.Write(der);
			}
		}

		internal override void readValue(System.IO.BinaryReader r, int size)
		{
			certs = new java.security.cert.X509Certificate[r.ReadByte()];
			for (int i = 0; i < certs.Length; i++)
			{
				certs[i] = new java.security.cert.X509Certificate(r.ReadBytes(readShort(r)));
			}
		}
	}

	/// <summary>A certificate's identity: a 2-byte length and the issuer's DER name, a length byte and the serial number.</summary>
	public class CAPFCertificateIDIE : CAPFInformationElement
	{
		public byte[] issuerName;
		public byte[] serialNumber;

		internal CAPFCertificateIDIE() { }

		public CAPFCertificateIDIE(byte[] issuerName, byte[] serialNumber, short length)
		{
			this.issuerName = issuerName;
			this.serialNumber = serialNumber;
			this.length = length;
		}

		internal override void writeValue(System.IO.BinaryWriter w)
		{
			writeShort(w, issuerName.Length);
			w.Write(issuerName);
			w.Write((byte)serialNumber.Length);
			w.Write(serialNumber);
		}

		internal override void readValue(System.IO.BinaryReader r, int size)
		{
			issuerName = r.ReadBytes(readShort(r));
			serialNumber = r.ReadBytes(r.ReadByte());
		}
	}
}
