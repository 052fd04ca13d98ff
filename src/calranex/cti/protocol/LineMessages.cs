/*
 * Request, response and event messages for one line of a device. Every request gets its sequence
 * number from Request. LineOpenRequest names the line by device, line name and partition. Its
 * LineOpenResponse returns the handle pair that every LineRequest and LineEvent then carries.
 * Responses and events declare no constructors: MessageInputStream creates them without running
 * one and fills their public fields from the frame. Public fields go on the wire base class first,
 * in declaration order, and a class's message ID is the hash of its name. So adding, removing or
 * reordering a field, or renaming a class, changes what the other side must read.
 */
namespace com.calranex.cti.protocol
{
	/// <summary>A request about one open line, named by the handle its open response gave.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class LineRequest : Request
	{
		/// <summary>
		/// On the wire these two follow Request's sequenceNumber and come before any subclass
		/// field. Both values are copied from a LineOpenResponse.
		/// </summary>
		public int lineCallManagerID;
		public int lineID;

		/// <summary>
		/// The class is abstract, so loadClasses never registers it. Only its concrete subclasses
		/// have message IDs.
		/// </summary>
		protected LineRequest(int seq, int lineCallManagerID, int lineID)
			: base(seq)
		{
			this.lineCallManagerID = lineCallManagerID;
			this.lineID = lineID;
		}
	}

	/// <summary>
	/// This derives from Request directly, not LineRequest, because no line handle exists before
	/// the open. A null name or partition goes on the wire as length -1, which reads back as null.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineOpenRequest : Request
	{
		public string deviceName;
		public string lineName;
		public string partition;

		public LineOpenRequest(int seq, string deviceName, string lineName, string partition)
			: base(seq)
		{
			this.deviceName = deviceName;
			this.lineName = lineName;
			this.partition = partition;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineCloseRequest : LineRequest
	{
		/// <summary>
		/// The frame holds only sequenceNumber, lineCallManagerID and lineID (12 bytes after the
		/// ID). LineGetInfoRequest has the same layout, so only the message ID tells the two apart.
		/// </summary>
		public LineCloseRequest(int seq, int lineCallManagerID, int lineID) : base(seq, lineCallManagerID, lineID) { }
	}

	/// <summary>Makes a call from the line to destination, under the given global call ID.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineMakeCallRequest : LineRequest
	{
		/// <summary>
		/// This pair and globalCallID are set by the caller, not returned. The call leg handle
		/// comes back in LineMakeCallResponse.
		/// </summary>
		public int globalCallManagerID;
		public int globalCallID;
		public string callingParty;
		public string destination;
		/// <summary>
		/// A null array is sent as length -1 and an empty one as length 0, and the reader keeps the
		/// two apart.
		/// </summary>
		public byte[] userData;
		public string mediaDeviceName;
		public int mediaResourceId;
		public int featurePriority;

		public LineMakeCallRequest(int seq, int lineCallManagerID, int lineID, int globalCallManagerID, int globalCallID, string callingParty, string destination, byte[] userData, string mediaDeviceName, int mediaResourceId, int featurePriority)
			: base(seq, lineCallManagerID, lineID)
		{
			this.globalCallManagerID = globalCallManagerID;
			this.globalCallID = globalCallID;
			this.callingParty = callingParty;
			this.destination = destination;
			this.userData = userData;
			this.mediaDeviceName = mediaDeviceName;
			this.mediaResourceId = mediaResourceId;
			this.featurePriority = featurePriority;
		}
	}

	/// <summary>
	/// Sets the message waiting lamp of destination; the counts are for voice, high, normal and low
	/// priority messages, each as (override, new, old).
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetMessageWaitingRequest : LineRequest
	{
		public string destination;
		public int lampMode;
		/// <summary>
		/// Per the summary, this holds 12 ints: four groups of three. The array is written with its
		/// own length prefix, and nothing here checks that the count is 12.
		/// </summary>
		public int[] messageCounts;

		public LineSetMessageWaitingRequest(int seq, int lineCallManagerID, int lineID, string destination, int lampMode, int[] messageCounts)
			: base(seq, lineCallManagerID, lineID)
		{
			this.destination = destination;
			this.lampMode = lampMode;
			this.messageCounts = messageCounts;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineGetInfoRequest : LineRequest
	{
		public LineGetInfoRequest(int seq, int lineCallManagerID, int lineID) : base(seq, lineCallManagerID, lineID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetCallForwardRequest : LineRequest
	{
		/// <summary>
		/// A null array is written as length -1; otherwise the length is followed by each element
		/// in its own wire form. LineCallForwardChangedEvent reports forwarding with the same field
		/// type.
		/// </summary>
		public CtiForwardInfo[] fwdInfo;

		public LineSetCallForwardRequest(int seq, int lineCallManagerID, int lineID, CtiForwardInfo[] fwdInfo)
			: base(seq, lineCallManagerID, lineID)
		{
			this.fwdInfo = fwdInfo;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetRingerRequest : LineRequest
	{
		public int ringerStatus;

		public LineSetRingerRequest(int seq, int lineCallManagerID, int lineID, int ringerStatus)
			: base(seq, lineCallManagerID, lineID)
		{
			this.ringerStatus = ringerStatus;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineUnParkRequest : LineRequest
	{
		/// <summary>
		/// This is the same global call pair that LineMakeCallRequest takes. It is paired with
		/// callingParty and the parked number to retrieve.
		/// </summary>
		public int globalCallManagerID;
		public int globalCallID;
		public string callingParty;
		public string parkedNumber;

		public LineUnParkRequest(int seq, int lineCallManagerID, int lineID, int globalCallManagerID, int globalCallID, string callingParty, string parkedNumber)
			: base(seq, lineCallManagerID, lineID)
		{
			this.globalCallManagerID = globalCallManagerID;
			this.globalCallID = globalCallID;
			this.callingParty = callingParty;
			this.parkedNumber = parkedNumber;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetAutoAcceptRequest : LineRequest
	{
		public int autoAcceptStatus;

		public LineSetAutoAcceptRequest(int seq, int lineCallManagerID, int lineID, int autoAcceptStatus)
			: base(seq, lineCallManagerID, lineID)
		{
			this.autoAcceptStatus = autoAcceptStatus;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetIntercomTargetRequest : LineRequest
	{
		public string targetNumber;
		/// <summary>
		/// Both labels are plain strings and go on the wire the same way, as a byte count then the
		/// bytes. The field type does not tell them apart.
		/// </summary>
		public string asciiLabel;
		public string unicodeLabel;

		public LineSetIntercomTargetRequest(int seq, int lineCallManagerID, int lineID, string targetNumber, string asciiLabel, string unicodeLabel)
			: base(seq, lineCallManagerID, lineID)
		{
			this.targetNumber = targetNumber;
			this.asciiLabel = asciiLabel;
			this.unicodeLabel = unicodeLabel;
		}
	}

	/// <summary>Starts monitoring the call targetCallID on the target line from this line.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineStartMonitorRequest : LineRequest
	{
		public int globalCallManagerID;
		public int globalCallID;
		public string callingParty;
		/// <summary>
		/// The target line is given by DN and partition, not by a handle. So it need not be open on
		/// this connection.
		/// </summary>
		public string targetDN;
		public string targetPartition;
		public int targetCallID;
		public int monitorMode;
		public int toneDirection;

		public LineStartMonitorRequest(int seq, int lineCallManagerID, int lineID, int globalCallManagerID, int globalCallID, string callingParty, string targetDN, string targetPartition, int targetCallID, int monitorMode, int toneDirection)
			: base(seq, lineCallManagerID, lineID)
		{
			this.globalCallManagerID = globalCallManagerID;
			this.globalCallID = globalCallID;
			this.callingParty = callingParty;
			this.targetDN = targetDN;
			this.targetPartition = targetPartition;
			this.targetCallID = targetCallID;
			this.monitorMode = monitorMode;
			this.toneDirection = toneDirection;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LinePickupRequest : LineRequest
	{
		public int pickupType;
		public string target;

		public LinePickupRequest(int seq, int lineCallManagerID, int lineID, int pickupType, string target)
			: base(seq, lineCallManagerID, lineID)
		{
			this.pickupType = pickupType;
			this.target = target;
		}
	}

	/// <summary>The event types the application takes on the line (bits of LineFilter).</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetFilterRequest : LineRequest
	{
		public int eventFilter;

		public LineSetFilterRequest(int seq, int lineCallManagerID, int lineID, int eventFilter)
			: base(seq, lineCallManagerID, lineID)
		{
			this.eventFilter = eventFilter;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineOpenResponse : Response
	{
		/// <summary>
		/// Copy these two values into every LineRequest and match them against LineEvent fields for
		/// this line. They follow sequenceNumber and result in the frame.
		/// </summary>
		public int lineCallManagerID;
		public int lineID;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineCloseResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineMakeCallResponse : Response
	{
		/// <summary>
		/// These two values are the same pair that CallEvent carries as callCallManagerID and
		/// callLegID. Use them to match later events to this call.
		/// </summary>
		public int callCallManagerID;
		public int callLegID;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetMessageWaitingResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetCallForwardResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetRingerResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineUnParkResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetAutoAcceptResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetIntercomTargetResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineStartMonitorResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LinePickupResponse : Response
	{
		/// <summary>
		/// The picked-up call is identified by its global pair, in the same form as
		/// LineMakeCallRequest.globalCallID and globalCallManagerID.
		/// </summary>
		public int globalCallManagerID;
		public int globalCallID;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineSetFilterResponse : Response { }

	/// <summary>
	/// The frame carries only the lineCallManagerID and lineID inherited from LineEvent.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineInServiceEvent : LineEvent { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineOutOfServiceEvent : LineEvent
	{
		public int reason;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineClosedEvent : LineEvent
	{
		public int reason;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineCallForwardChangedEvent : LineEvent
	{
		/// <summary>
		/// This uses the same type as LineSetCallForwardRequest.fwdInfo, so a change can be read
		/// with the same code.
		/// </summary>
		public CtiForwardInfo[] fwdInfo;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineAutoAcceptStatusChangedEvent : LineEvent
	{
		public int autoAcceptStatus;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class LineIntercomTargetChangedEvent : LineEvent
	{
		/// <summary>
		/// These are the same three strings, in the same order, as LineSetIntercomTargetRequest.
		/// </summary>
		public string targetNumber;
		public string asciiLabel;
		public string unicodeLabel;
	}
}
