/*
 * Contract for one device: opening it with an ICCNDeviceEvents observer and an int, or registering
 * it, then reaching its lines, calls, capabilities, DND status and remote destinations. Lines are
 * reached through EnumerateLines or GetLine, calls through getCCNCall with a CCNCallID, and the
 * provider through getProvider. Members that act on the device, such as Open, Close, DisplayString
 * and the remote-destination updates, are marked as throwing CCNException, while most status
 * getters are not.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface ICCNDevice
	{
		/// <summary>
		/// DEFAULT_MEDIA_RESOURCE_ID is separate from the constant with the same name and value in
		/// ICCNCall, so changing one leaves the other as it is. PHONE_USER 1 and APPLICATION 2 are
		/// plain ints with no declared link to any parameter.
		/// </summary>
		public const int DEFAULT_MEDIA_RESOURCE_ID = (int)(0);
		public const int PHONE_USER = (int)(1);
		public const int APPLICATION = (int)(2);
		/// <summary>
		/// isOpen and canOpen are plain getters, while Open, ReOpen and Close are marked as
		/// throwing CCNException, so a caller can check state first without handling that
		/// exception.
		/// </summary>
		bool isOpen();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Open(global::com.calranex.cti.client.ICCNDeviceEvents iccnde, int i);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void ReOpen();
		/// <summary>
		/// RegisterDevice takes nine arguments, including adjacent ints, an int array and a
		/// CCNMediaCapability array, so check the argument order at each call site.
		/// </summary>
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void RegisterDevice(global::com.calranex.cti.client.ICCNDeviceEvents iccnde, string str1, int i1, global::com.calranex.cti.client.CCNMediaCapability[] ccnmcarr, int i2, int i3, int[] iarr, string str2, int i4);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Close();
		/// <summary>
		/// The java.util.Enumeration returned here yields each element as object. Callers cast
		/// every element, and a cast to the wrong type fails only at run time.
		/// </summary>
		global::java.util.Enumeration EnumerateLines();
		/// <summary>
		/// GetLine has overloads taking one string and two strings; the two-string form is declared
		/// further down.
		/// </summary>
		global::com.calranex.cti.client.ICCNLine GetLine(string str);
		global::com.calranex.cti.client.ICCNProvider getProvider();
		string getName();
		int getType();
		bool getAllowsRegistration();
		int getLocale();
		int getsupportedEncoding();
		string getAltScript();
		global::com.calranex.cti.client.ICCNCall getCCNCall(global::com.calranex.cti.client.CCNCallID ccncid);
		bool isCreatedDynamically();
		bool isRestricted();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void ChangeEventFilter();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void DisplayString(string str, int i);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void SetLampMode(int i1, int i2, int i3);
		/// <summary>
		/// setObserver takes the same ICCNDeviceEvents type as Open and RegisterDevice but is not
		/// marked as throwing CCNException.
		/// </summary>
		void setObserver(global::com.calranex.cti.client.ICCNDeviceEvents iccnde);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		byte[] SendDeviceDataObject(byte[] barr, int i);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void SetRTPParams(global::com.calranex.cti.client.CCNCallID ccncid, byte[] barr, int i);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void createSnapshot();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		int getDeviceState();
		bool canOpen();
		int getProtocol();
		int getCtiControl();
		global::com.calranex.cti.client.ICCNLine GetLine(string str1, string str2);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void SetDNDStatus(bool b);
		/// <summary>
		/// GetDNDStatus is not marked as throwing, while GetDNDOption below is, so the two need
		/// different error handling.
		/// </summary>
		bool GetDNDStatus();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		int GetDNDOption();
		int getRoleOverMode();
		int getIPAddressingMode();
		bool canDeviceSupportConnectedTransferConference();
		bool isVisitingDevice();
		object getDeviceLock();
		global::java.net.InetAddress getIPV4Address();
		global::java.net.InetAddress getIPV6Address();
		/// <summary>
		/// These six capability checks each take one int and return a bool with no CCNException
		/// mark, so they can be called without exception handling.
		/// </summary>
		bool canConsultCallRollOver(int i);
		bool canOutBoundCallRollOver(int i);
		bool canDirectTransferAcrossLines(int i);
		bool canDirectTransferOnSameLine(int i);
		bool canJoinAcrossLines(int i);
		bool canJoinOnSameLine(int i);
		bool isRegistered();
		int getRegistrationType();
		bool isBuiltInBridgeEnabled();
		/// <summary>
		/// Both remote-destination getters return arrays. The members that add, remove, activate or
		/// update a destination are marked as throwing CCNException, and those that name a
		/// destination do so by string.
		/// </summary>
		global::com.calranex.cti.client.CCNRemoteDestinationInfo[] getAllRemoteDestinations();
		global::com.calranex.cti.client.CCNRemoteDestinationInfo[] getActiveRemoteDestinations();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void setActiveRemoteDestination(string str, bool b);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void addRemoteDestination(string str1, string str2, bool b);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void removeRemoteDestination(string str);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void removeAllRemoteDestinations();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void updateRemoteDestinationName(string str1, string str2);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void updateRemoteDestinationNumber(string str1, string str2);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void updateRemoteDestination(string str1, string str2, string str3, bool b);
		/// <summary>
		/// isRegisteredExtendByThisApp and setIsRegisteredExtendByThisApp form a get/set pair, and
		/// neither is marked as throwing CCNException.
		/// </summary>
		bool isRegisteredExtendByThisApp();
		void setIsRegisteredExtendByThisApp(bool b);
		string getTypeName();
		bool isMyAppLastToSetActiveRD();
		/// <summary>
		/// These three constants repeat the ones above with equal values and are hidden from Java
		/// callers; keep both copies in step when changing a value.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int DEFAULT_MEDIA_RESOURCE_ID = (int)(0);
			public const int PHONE_USER = (int)(1);
			public const int APPLICATION = (int)(2);
		}
	}
}
