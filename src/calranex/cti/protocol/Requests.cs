using System.Runtime.CompilerServices;

namespace com.calranex.cti.protocol
{
	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderOpenRequest : Request
	{
		public string serverAddress;
		public string clientVersion;
		public string userName;
		public byte[] password;
		public ProviderEventFilter providerEventFilter;
		public string applicationID;
		public int desiredServerHeartbeatTime;
		public int applicationPriority;
		public int cmAssignedApplicationID;
		public string pluginName;
		public string clientInfo;
		public string ssoToken;
		public int authenticationType;
		public int openOptions;

		public ProviderOpenRequest(int seq, string serverAddress, string clientVersion, string userName, byte[] password, ProviderEventFilter providerEventFilter, string applicationID, int desiredServerHeartbeatTime, int applicationPriority, int cmAssignedApplicationID, string pluginName, string clientInfo, string ssoToken, int authenticationType, int openOptions)
			: base(seq)
		{
			this.serverAddress = serverAddress;
			this.clientVersion = clientVersion;
			this.userName = userName;
			this.password = password;
			this.providerEventFilter = providerEventFilter;
			this.applicationID = applicationID;
			this.desiredServerHeartbeatTime = desiredServerHeartbeatTime;
			this.applicationPriority = applicationPriority;
			this.cmAssignedApplicationID = cmAssignedApplicationID;
			this.pluginName = pluginName;
			this.clientInfo = clientInfo;
			this.ssoToken = ssoToken;
			this.authenticationType = authenticationType;
			this.openOptions = openOptions;
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetCapabilitiesRequest : Request
	{
		public ProviderGetCapabilitiesRequest(int seq)
			: base(seq)
		{
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetAllDevicesAndLinesRequest : Request
	{
		public ProviderGetAllDevicesAndLinesRequest(int seq)
			: base(seq)
		{
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetSingleDeviceAndLinesRequest : Request
	{
		public string deviceName;

		public ProviderGetSingleDeviceAndLinesRequest(int seq, string deviceName)
			: base(seq)
		{
			this.deviceName = deviceName;
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderGetMonitorDNInfoRequest : Request
	{
		public int enumerationType;

		public ProviderGetMonitorDNInfoRequest(int seq, int enumerationType)
			: base(seq)
		{
			this.enumerationType = enumerationType;
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class GetMonitorDNFetchRequest : Request
	{
		public int monitorDNenumerationHandle;
		public int count;

		public GetMonitorDNFetchRequest(int seq, int monitorDNenumerationHandle, int count)
			: base(seq)
		{
			this.monitorDNenumerationHandle = monitorDNenumerationHandle;
			this.count = count;
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class GetMonitorDNCloseRequest : Request
	{
		public int monitorDNenumerationHandle;

		public GetMonitorDNCloseRequest(int seq, int monitorDNenumerationHandle)
			: base(seq)
		{
			this.monitorDNenumerationHandle = monitorDNenumerationHandle;
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderPickupNotificationRegisterRequest : Request
	{
		public string pickupGroupNumber;
		public string pickupGroupPartition;

		public ProviderPickupNotificationRegisterRequest(int seq, string pickupGroupNumber, string pickupGroupPartition)
			: base(seq)
		{
			this.pickupGroupNumber = pickupGroupNumber;
			this.pickupGroupPartition = pickupGroupPartition;
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceAcquireRequest : Request
	{
		public string deviceName;

		public ProviderDeviceAcquireRequest(int seq, string deviceName)
			: base(seq)
		{
			this.deviceName = deviceName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void bxq()
		{
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderDeviceDeAcquireRequest : Request
	{
		public string deviceName;

		public ProviderDeviceDeAcquireRequest(int seq, string deviceName)
			: base(seq)
		{
			this.deviceName = deviceName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void byu()
		{
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class CallCloseRequest : CallRequest
	{
		public CallCloseRequest(int seq, int lineCallManagerID, int lineID, int callCallManagerID, int callLegID)
			: base(seq, lineCallManagerID, lineID, callCallManagerID, callLegID)
		{
		}
	}

	/// <summary>A request from the client; the answer carries its sequence number.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderPickupNotificationUnregisterRequest : Request
	{
		public string pickupGroupNumber;
		public string pickupGroupPartition;

		public ProviderPickupNotificationUnregisterRequest(int seq, string pickupGroupNumber, string pickupGroupPartition)
			: base(seq)
		{
			this.pickupGroupNumber = pickupGroupNumber;
			this.pickupGroupPartition = pickupGroupPartition;
		}
	}

	/// <summary>Asks for ProviderFeatureActivatedEvent when the feature featureID is used.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ProviderFeatureRegisterRequest : Request
	{
		public int featureID;

		public ProviderFeatureRegisterRequest(int seq, int featureID)
			: base(seq)
		{
			this.featureID = featureID;
		}
	}
}
