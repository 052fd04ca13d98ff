/*
 * Defines the messages for working with devices: requests the application sends, the responses
 * that answer them, and the events a device reports. DeviceOpenRequest names a device by its name,
 * and DeviceRegisterRequest registers one with its own address and media capabilities.
 * DeviceOpenResponse and DeviceRegisterResponse each carry the pair deviceCallManagerID and
 * deviceID, and every DeviceRequest subclass sends that same pair back to name the device.
 * Constructors pass seq to the base Request and copy each argument into a public field without
 * checks. Responses and events have no constructors, so their fields keep default values until the
 * code that fills them sets them.
 */
namespace com.calranex.cti.protocol
{
	/// <summary>A request about one open device, named by the handle its open response gave.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class DeviceRequest : Request
	{
		/// <summary>
		/// With deviceID this forms the device handle; both are copied unchanged, with nothing
		/// checking that they came from an open or register response.
		/// </summary>
		public int deviceCallManagerID;
		public int deviceID;

		/// <summary>
		/// Protected, so only subclasses build one; seq goes to Request's constructor before the
		/// handle fields are set.
		/// </summary>
		protected DeviceRequest(int seq, int deviceCallManagerID, int deviceID)
			: base(seq)
		{
			this.deviceCallManagerID = deviceCallManagerID;
			this.deviceID = deviceID;
		}
	}

	/// <summary>
	/// The element type of DeviceRegisterRequest.mediaCapabilities; with no constructor, each field
	/// stays 0 until the caller sets it.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class MediaCapabilityInfo : java.lang.Object
	{
		public int payloadType;
		public int maxFramesPerPacket;
		public int bitRate;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceOpenRequest : Request
	{
		public string deviceName;
		public int mediaResourceId;

		/// <summary>
		/// deviceName is stored as given, null included; the device is named by name here because
		/// no handle exists yet.
		/// </summary>
		public DeviceOpenRequest(int seq, string deviceName, int mediaResourceId)
			: base(seq)
		{
			this.deviceName = deviceName;
			this.mediaResourceId = mediaResourceId;
		}
	}

	/// <summary>Opens a device that the application registers itself, as a CTI port does.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRegisterRequest : Request
	{
		public string deviceName;
		public string ipV4Address;
		public int rtpPort;
		/// <summary>
		/// The array reference is stored, not copied, so changes the caller makes to it after
		/// construction show in the request; null and empty arrays are kept as passed.
		/// </summary>
		public MediaCapabilityInfo[] mediaCapabilities;
		public int registrationType;
		public int encodingType;
		/// <summary>
		/// Stored by reference, like mediaCapabilities.
		/// </summary>
		public int[] encryptionAlgorithms;
		public string ipV6Address;
		public int ipAddressingMode;

		/// <summary>
		/// Arguments map one to one onto fields in declaration order; swapping two of the same
		/// type, such as ipV4Address and ipV6Address or any of the int parameters, still compiles
		/// and sends the wrong values.
		/// </summary>
		public DeviceRegisterRequest(int seq, string deviceName, string ipV4Address, int rtpPort, MediaCapabilityInfo[] mediaCapabilities, int registrationType, int encodingType, int[] encryptionAlgorithms, string ipV6Address, int ipAddressingMode)
			: base(seq)
		{
			this.deviceName = deviceName;
			this.ipV4Address = ipV4Address;
			this.rtpPort = rtpPort;
			this.mediaCapabilities = mediaCapabilities;
			this.registrationType = registrationType;
			this.encodingType = encodingType;
			this.encryptionAlgorithms = encryptionAlgorithms;
			this.ipV6Address = ipV6Address;
			this.ipAddressingMode = ipAddressingMode;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceCloseRequest : DeviceRequest
	{
		/// <summary>
		/// Adds no fields: the handle alone says which device to close.
		/// </summary>
		public DeviceCloseRequest(int seq, int deviceCallManagerID, int deviceID) : base(seq, deviceCallManagerID, deviceID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetDisplayRequest : DeviceRequest
	{
		public string text;
		public int timeout;

		/// <summary>
		/// text and timeout are stored as passed; nothing here limits the length of text or the
		/// range of timeout.
		/// </summary>
		public DeviceSetDisplayRequest(int seq, int deviceCallManagerID, int deviceID, string text, int timeout)
			: base(seq, deviceCallManagerID, deviceID)
		{
			this.text = text;
			this.timeout = timeout;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetLampRequest : DeviceRequest
	{
		public int stimulus;
		public int stimulusInstance;
		public int lampMode;

		/// <summary>
		/// The three ints are easy to swap: the order is stimulus, stimulusInstance, lampMode, the
		/// same three fields DeviceLampModeChangedEvent reports.
		/// </summary>
		public DeviceSetLampRequest(int seq, int deviceCallManagerID, int deviceID, int stimulus, int stimulusInstance, int lampMode)
			: base(seq, deviceCallManagerID, deviceID)
		{
			this.stimulus = stimulus;
			this.stimulusInstance = stimulusInstance;
			this.lampMode = lampMode;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceDataPassThroughRequest : DeviceRequest
	{
		/// <summary>
		/// Stored by reference; DeviceDataPassThroughResponse also carries a byte array named data.
		/// </summary>
		public byte[] data;
		public int dataType;

		public DeviceDataPassThroughRequest(int seq, int deviceCallManagerID, int deviceID, byte[] data, int dataType)
			: base(seq, deviceCallManagerID, deviceID)
		{
			this.data = data;
			this.dataType = dataType;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetRTPForCallRequest : DeviceRequest
	{
		public int callCallManagerID;
		public int callLegID;
		/// <summary>
		/// A byte array, whereas the media events give their addresses as strings.
		/// </summary>
		public byte[] rtpAddress;
		public int rtpPort;

		/// <summary>
		/// The call is named by callCallManagerID and callLegID, the pair the start and stop media
		/// events also carry.
		/// </summary>
		public DeviceSetRTPForCallRequest(int seq, int deviceCallManagerID, int deviceID, int callCallManagerID, int callLegID, byte[] rtpAddress, int rtpPort)
			: base(seq, deviceCallManagerID, deviceID)
		{
			this.callCallManagerID = callCallManagerID;
			this.callLegID = callLegID;
			this.rtpAddress = rtpAddress;
			this.rtpPort = rtpPort;
		}
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSnapshotRequest : DeviceRequest
	{
		/// <summary>
		/// Adds no fields beyond the handle; DeviceSnapshotResponse also has no fields of its own.
		/// </summary>
		public DeviceSnapshotRequest(int seq, int deviceCallManagerID, int deviceID) : base(seq, deviceCallManagerID, deviceID) { }
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetDNDRequest : DeviceRequest
	{
		public bool dndStatus;

		/// <summary>
		/// The same dndStatus flag appears in DeviceInServiceEvent and DeviceDNDChangedEvent.
		/// </summary>
		public DeviceSetDNDRequest(int seq, int deviceCallManagerID, int deviceID, bool dndStatus)
			: base(seq, deviceCallManagerID, deviceID)
		{
			this.dndStatus = dndStatus;
		}
	}

	/// <summary>The event types the application takes on the device (bits of DeviceFilter).</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetFilterRequest : DeviceRequest
	{
		/// <summary>
		/// Stored as given; this class checks no bits.
		/// </summary>
		public int eventFilter;

		public DeviceSetFilterRequest(int seq, int deviceCallManagerID, int deviceID, int eventFilter)
			: base(seq, deviceCallManagerID, deviceID)
		{
			this.eventFilter = eventFilter;
		}
	}

	/// <summary>
	/// Changes the remote destinations of a device: operation 1 adds (name, number, active), 2
	/// removes number, 3 updates number to newName and newNumber, 4 sets number active or not.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRemoteDestinationRequest : Request
	{
		/// <summary>
		/// Unlike DeviceRequest subclasses, this names the device by deviceName and carries no
		/// handle.
		/// </summary>
		public string deviceName;
		public int operation;
		public string name;
		public string number;
		public string newName;
		public string newNumber;
		public bool active;

		/// <summary>
		/// Every field is set whatever the operation, so the ones an operation does not use go out
		/// as passed; for operation 2, for example, name, newName, newNumber and active are still
		/// stored.
		/// </summary>
		public DeviceRemoteDestinationRequest(int seq, string deviceName, int operation, string name, string number, string newName, string newNumber, bool active)
			: base(seq)
		{
			this.deviceName = deviceName;
			this.operation = operation;
			this.name = name;
			this.number = number;
			this.newName = newName;
			this.newNumber = newNumber;
			this.active = active;
		}
	}

	/// <summary>
	/// The handle the DeviceRequest subclasses send back; it stays 0 until the response is filled.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceOpenResponse : Response
	{
		public int deviceCallManagerID;
		public int deviceID;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRegisterResponse : Response
	{
		public int deviceCallManagerID;
		public int deviceID;
	}

	/// <summary>
	/// This and the later empty responses carry only what Response holds.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceCloseResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetDisplayResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetLampResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceDataPassThroughResponse : Response
	{
		public byte[] data;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetRTPForCallResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSnapshotResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetDNDResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSetFilterResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRemoteDestinationResponse : Response { }

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceInServiceEvent : DeviceEvent
	{
		/// <summary>
		/// locale, encodingType and the DND pair are plain values set by whoever fills the event.
		/// </summary>
		public int locale;
		public int encodingType;
		public bool dndStatus;
		public int dndOption;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceOutOfServiceEvent : DeviceEvent
	{
		/// <summary>
		/// A plain int; the values it can take are not defined here.
		/// </summary>
		public int reason;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceClosedEvent : DeviceEvent
	{
		public int reason;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceDisplayChangedEvent : DeviceEvent
	{
		/// <summary>
		/// The text shown on the device, like the text DeviceSetDisplayRequest sends.
		/// </summary>
		public string text;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceLampModeChangedEvent : DeviceEvent
	{
		public int stimulus;
		public int stimulusInstance;
		public int lampMode;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceRingModeChangedEvent : DeviceEvent
	{
		/// <summary>
		/// A plain int; no ring mode values are defined here.
		/// </summary>
		public int ringMode;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceDNDChangedEvent : DeviceEvent
	{
		public bool dndStatus;
		public int dndOption;
	}

	/// <summary>The device's overall state, a DEVICESTATE value.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceStateChangedEvent : DeviceEvent
	{
		public int state;
	}

	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceSnapshotCompletedEvent : DeviceEvent { }

	/// <summary>
	/// The device starts sending a call's media: to the remote address and port, from its local
	/// ones, in the format given. The call is the leg of the line of this handle.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceStartTransmissionEvent : DeviceEvent
	{
		/// <summary>
		/// lineCallManagerID and lineID name the line, and callCallManagerID and callLegID name the
		/// call leg; the four media events all begin with these four fields.
		/// </summary>
		public int lineCallManagerID;
		public int lineID;
		public int callCallManagerID;
		public int callLegID;
		public string remoteAddress;
		public int remotePort;
		public int packetSize;
		public int payloadType;
		public int precedence;
		public bool bSilenceSuppression;
		public int maxFramesPerPacket;
		public int bitRate;
		public string localAddress;
		public int localPort;
		/// <summary>
		/// mediaConnectionMode appears in all four media events.
		/// </summary>
		public int mediaConnectionMode;
	}

	/// <summary>The device starts receiving a call's media on its local address and port, from the remote ones.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceStartReceptionEvent : DeviceEvent
	{
		/// <summary>
		/// The same four identifying fields as DeviceStartTransmissionEvent, in the same order.
		/// </summary>
		public int lineCallManagerID;
		public int lineID;
		public int callCallManagerID;
		public int callLegID;
		public string localAddress;
		public int localPort;
		public int packetSize;
		public int payloadType;
		public bool bSilenceSuppression;
		public int bitRate;
		public string remoteAddress;
		public int remotePort;
		public int mediaConnectionMode;
	}

	/// <summary>The device stops sending a call's media to the address and port.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceStopTransmissionEvent : DeviceEvent
	{
		public int lineCallManagerID;
		public int lineID;
		public int callCallManagerID;
		public int callLegID;
		/// <summary>
		/// The stop events carry a single address and port instead of the separate local and remote
		/// pairs of the start events.
		/// </summary>
		public string address;
		public int port;
		public int mediaConnectionMode;
	}

	/// <summary>The device stops receiving a call's media on the address and port.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class DeviceStopReceptionEvent : DeviceEvent
	{
		/// <summary>
		/// Field for field the same as DeviceStopTransmissionEvent; only the class says which
		/// direction stopped.
		/// </summary>
		public int lineCallManagerID;
		public int lineID;
		public int callCallManagerID;
		public int callLegID;
		public string address;
		public int port;
		public int mediaConnectionMode;
	}
}
