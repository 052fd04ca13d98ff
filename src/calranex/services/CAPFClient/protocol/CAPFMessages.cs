/*
 * Defines each CAPF message as a class whose public instance fields are its information elements,
 * with the session ID held in the base class. The static lists fix the wire numbering: a message
 * class's ID and an element class's tag are their indices, and both streams use them to write and
 * to rebuild objects. elements() supplies the field order that the writer follows and the reader
 * searches. Server requests keep default constructors; client responses have constructors that set
 * every element, plus empty internal ones for the reader.
 */
namespace com.calranex.services.CAPFClient.protocol
{
	/// <summary>
	/// A message between the CAPF client and server: its session ID and its information elements,
	/// the public fields of its class, in declaration order. CAPFMessageOutputStream writes it.
	/// </summary>
	[IKVM.Attributes.SourceFile("CTQF")]
	public abstract class CAPFMessage : java.lang.Object
	{
		/// <summary>
		/// This is not one of the elements, because elements() returns only fields declared on the
		/// subclass; the streams write and read it separately as 4 bytes.
		/// </summary>
		public int sessionId;

		/// <summary>The message classes; a message's ID on the wire is its place in this list.</summary>
		internal static readonly System.Type[] messageTypes =
		{
			typeof(CAPFServerAutherizationReq), typeof(CAPFServerKeyGenerationReq), typeof(CAPFServerEncryptReq),
			typeof(CAPFServerDecryptReq), typeof(CAPFServerStoreCertReq), typeof(CAPFServerFetchCertReq),
			typeof(CAPFServerDeleteCertReq), typeof(CAPFServerEndSessionEv), typeof(CAPFServerRetryLaterEv),
			typeof(CAPFServerStatusEnquiryReq), typeof(CAPFServerAbortProcReq),
			typeof(CAPFClientAutherizationRes), typeof(CAPFClientKeyGenerationRes), typeof(CAPFClientEncryptRes),
			typeof(CAPFClientDecryptRes), typeof(CAPFClientStoreCertRes), typeof(CAPFClientFetchCertRes),
			typeof(CAPFClientDeleteCertRes), typeof(CAPFClientAbortProcRes), typeof(CAPFClientStatusEnquiryRes)
		};

		/// <summary>The element classes; an element's tag on the wire is its place in this list.</summary>
		internal static readonly System.Type[] elementTypes =
		{
			typeof(CAPFVersionIE), typeof(CAPFReasonIE), typeof(CAPFReasonInfoIE), typeof(CAPFDeviceIDIE),
			typeof(CAPFAutherizationStringIE), typeof(CAPFDataBlockIE), typeof(CAPFPublicKeyIE), typeof(CAPFPublicKeyIEFIPS),
			typeof(CAPFCertificateTypeIE), typeof(CAPFCertificateIE), typeof(CAPFCertificateIDIE), typeof(CAPFAuthTypeIE),
			typeof(CAPFRandomIE), typeof(CAPFKeySizeIE), typeof(CAPFDelayIE)
		};

		/// <summary>The version of the CAPF protocol this client speaks.</summary>
		public static int getVersion()
		{
			return 3;
		}

		internal System.Reflection.FieldInfo[] elements()
		{
			// Public and Instance leave out the static lists, and DeclaredOnly leaves out
			// sessionId, so only element fields come back.
			System.Reflection.FieldInfo[] fields = GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
			// GetFields promises no order, so sorting by metadata token gives declaration order,
			// which fixes the order elements are written in; moving a field changes the bytes
			// sent.
			System.Array.Sort(fields, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
			return fields;
		}

		public override string toString()
		{
			// Only names are printed. For example, a CAPFServerEndSessionEv with session 3, a
			// reason and no reasonInfo gives CAPFServerEndSessionEv{sessionId=3, reason,
			// reasonInfo=null}.
			java.lang.StringBuffer text = new java.lang.StringBuffer().append(GetType().Name).append("{sessionId=").append(sessionId);
			foreach (System.Reflection.FieldInfo field in elements())
			{
				text.append(", ").append(field.Name).append(field.GetValue(this) == null ? "=null" : "");
			}
			return text.append("}").toString();
		}
	}

	/// <summary>
	/// Request classes keep the compiler's public parameterless constructor, which readMessage
	/// calls through Activator before it fills the fields.
	/// </summary>
	public class CAPFServerAutherizationReq : CAPFMessage
	{
		/// <summary>
		/// Field order here is the element order when the message is written; when it is read,
		/// fields are matched by type, not by order.
		/// </summary>
		public CAPFVersionIE version;
		public CAPFAuthTypeIE authType;
		public CAPFRandomIE random;
	}

	public class CAPFServerKeyGenerationReq : CAPFMessage
	{
		/// <summary>
		/// The key size in bits, sent as a 2-byte element; its parameter set matches
		/// keyGenerationEv's keySize.
		/// </summary>
		public CAPFKeySizeIE keySize;
	}

	public class CAPFServerEncryptReq : CAPFMessage
	{
		public CAPFDataBlockIE datablock;
	}

	public class CAPFServerDecryptReq : CAPFMessage
	{
		public CAPFDataBlockIE dataIE;
	}

	public class CAPFServerStoreCertReq : CAPFMessage
	{
		public CAPFCertificateTypeIE certType;
		public CAPFCertificateIE cert;
	}

	public class CAPFServerFetchCertReq : CAPFMessage
	{
		public CAPFCertificateIDIE certID;
	}

	public class CAPFServerDeleteCertReq : CAPFMessage
	{
		public CAPFCertificateIDIE certID;
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;
	}

	/// <summary>The server ends the session; reason 1 is success.</summary>
	public class CAPFServerEndSessionEv : CAPFMessage
	{
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;
	}

	public class CAPFServerRetryLaterEv : CAPFMessage
	{
		public CAPFDelayIE delay;
	}

	/// <summary>
	/// This message has no elements, so its frame body is just the ID byte, 9, and the session ID.
	/// </summary>
	public class CAPFServerStatusEnquiryReq : CAPFMessage
	{
	}

	public class CAPFServerAbortProcReq : CAPFMessage
	{
	}

	public class CAPFClientAutherizationRes : CAPFMessage
	{
		public CAPFVersionIE version;
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;
		public CAPFDeviceIDIE deviceID;
		public CAPFAutherizationStringIE autherizationString;

		/// <summary>
		/// Internal, so code outside the assembly builds a response only with the full constructor;
		/// readMessage still reaches this one because it asks Activator for non-public constructors
		/// too.
		/// </summary>
		internal CAPFClientAutherizationRes() { }

		public CAPFClientAutherizationRes(int sessionId, CAPFVersionIE version, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo, CAPFDeviceIDIE deviceID, CAPFAutherizationStringIE autherizationString)
		{
			this.sessionId = sessionId;
			this.version = version;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
			this.deviceID = deviceID;
			this.autherizationString = autherizationString;
		}
	}

	public class CAPFClientKeyGenerationRes : CAPFMessage
	{
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;
		/// <summary>
		/// Either CAPFPublicKeyIE (tag 6) or CAPFPublicKeyIEFIPS (tag 7) fits this field; the
		/// writer sends the tag of the actual object.
		/// </summary>
		public CAPFPublicKeyIE publicKey;

		internal CAPFClientKeyGenerationRes() { }

		public CAPFClientKeyGenerationRes(int sessionId, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo, CAPFPublicKeyIE publicKey)
		{
			this.sessionId = sessionId;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
			this.publicKey = publicKey;
		}
	}

	public class CAPFClientEncryptRes : CAPFMessage
	{
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;
		public CAPFDataBlockIE dataBlock;

		internal CAPFClientEncryptRes() { }

		public CAPFClientEncryptRes(int sessionId, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo, CAPFDataBlockIE dataBlock)
		{
			this.sessionId = sessionId;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
			this.dataBlock = dataBlock;
		}
	}

	public class CAPFClientDecryptRes : CAPFMessage
	{
		/// <summary>
		/// Unlike in CAPFClientEncryptRes, the data block comes before reason here, so it is
		/// written first.
		/// </summary>
		public CAPFDataBlockIE dataBlock;
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;

		internal CAPFClientDecryptRes() { }

		public CAPFClientDecryptRes(int sessionId, CAPFDataBlockIE dataBlock, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo)
		{
			this.sessionId = sessionId;
			this.dataBlock = dataBlock;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
		}
	}

	public class CAPFClientStoreCertRes : CAPFMessage
	{
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;

		internal CAPFClientStoreCertRes() { }

		public CAPFClientStoreCertRes(int sessionId, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo)
		{
			this.sessionId = sessionId;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
		}
	}

	public class CAPFClientFetchCertRes : CAPFMessage
	{
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;
		public CAPFCertificateTypeIE certType;
		public CAPFCertificateIE cert;

		internal CAPFClientFetchCertRes() { }

		public CAPFClientFetchCertRes(int sessionId, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo, CAPFCertificateTypeIE certType, CAPFCertificateIE cert)
		{
			this.sessionId = sessionId;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
			this.certType = certType;
			this.cert = cert;
		}
	}

	public class CAPFClientDeleteCertRes : CAPFMessage
	{
		/// <summary>
		/// It is written first, before reason, in the same order as in CAPFServerDeleteCertReq.
		/// </summary>
		public CAPFCertificateIDIE certID;
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;

		internal CAPFClientDeleteCertRes() { }

		public CAPFClientDeleteCertRes(int sessionId, CAPFCertificateIDIE certID, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo)
		{
			this.sessionId = sessionId;
			this.certID = certID;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
		}
	}

	public class CAPFClientAbortProcRes : CAPFMessage
	{
		/// <summary>
		/// This message carries no elements; its frame holds only ID 18 and the session ID.
		/// </summary>
		internal CAPFClientAbortProcRes() { }

		public CAPFClientAbortProcRes(int sessionId)
		{
			this.sessionId = sessionId;
		}
	}

	public class CAPFClientStatusEnquiryRes : CAPFMessage
	{
		public CAPFReasonIE reason;
		public CAPFReasonInfoIE reasonInfo;

		internal CAPFClientStatusEnquiryRes() { }

		public CAPFClientStatusEnquiryRes(int sessionId, CAPFReasonIE reason, CAPFReasonInfoIE reasonInfo)
		{
			this.sessionId = sessionId;
			this.reason = reason;
			this.reasonInfo = reasonInfo;
		}
	}

	/// <summary>A message the client doesn't handle, or an ID no message class has.</summary>
	public class UnknownMessageException : java.io.IOException
	{
		private readonly int messageID;

		/// <summary>
		/// The ID is the message class's index in messageTypes; a class outside that list yields
		/// -1.
		/// </summary>
		public UnknownMessageException(CAPFMessage message)
			: base(new java.lang.StringBuffer().append("unexpected CAPF message ").append(message).toString())
		{
			messageID = System.Array.IndexOf(CAPFMessage.messageTypes, message.GetType());
		}

		/// <summary>
		/// Takes a raw ID as read from a frame, which need not match any message class.
		/// </summary>
		internal UnknownMessageException(int messageID)
			: base(new java.lang.StringBuffer().append("unknown CAPF message ID ").append(messageID).toString())
		{
			this.messageID = messageID;
		}

		public int getMessageID()
		{
			return messageID;
		}
	}
}
