/*
 * Contract for one call: getters for its identifiers, line, state and parties, plus call-control
 * operations such as Answer, Hold, Retrieve, Park, transfer, conference and recording. Transfers
 * and conferences have a setup step and a completion step. SetupTransfer or SetupConference
 * returns a CCNConsultLine, and CompleteTransfer or CompleteConference then takes a second
 * ICCNCall. DirectTransfer takes one other call and Join takes an array of them. Operations that
 * act on the call are marked as throwing CCNException, while most plain getters are not.
 */
namespace com.calranex.cti.client
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public interface ICCNCall
	{
		public const string DEFAULT_MEDIA_DEVICE_NAME = "";
		public const int DEFAULT_MEDIA_RESOURCE_ID = (int)(0);
		public const int DEFAULT_DTMF_DELAY = (int)(0);
		global::com.calranex.cti.client.CCNCallID getCallID();
		global::com.calranex.cti.client.CCNGlobalCallID getGlobalCallID();
		bool isRemoteInUse();
		bool isPrivacyOn();
		/// <summary>
		/// Throws records CCNException as a checked exception for Java callers only. C# does not
		/// enforce it, so C# callers get no compiler prompt to catch CCNException from this or any
		/// other marked member.
		/// </summary>
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void PlayTone(int i1, int i2);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void PlayDTMF(string str, int i1, int i2);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Accept(string str, int i);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Answer(string str, int i);
		/// <summary>
		/// The blind variants take the target as a CCNGlobalCallID, two strings and a byte array,
		/// and return nothing. SetupConference and SetupTransfer take the same four arguments
		/// (SetupTransfer adds a bool) but return a consult line.
		/// </summary>
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void BlindConference(global::com.calranex.cti.client.CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void BlindTransfer(global::com.calranex.cti.client.CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Close();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void CompleteTransfer(global::com.calranex.cti.client.ICCNCall iccnc);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Dial(string str);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Disconnect();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void DisconnectFromConference(global::com.calranex.cti.client.CCNCallID ccncid);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		global::com.calranex.cti.client.ICCNCallInfo getInfo();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Hold();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Redirect(string str1, bool b, int i1, int i2, int i3, string str2, string str3, int i4, string str4, string str5, int i5, byte[] barr);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Retrieve();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		global::com.calranex.cti.client.CCNConsultLine SetupConference(global::com.calranex.cti.client.CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		global::com.calranex.cti.client.CCNConsultLine SetupTransfer(global::com.calranex.cti.client.CCNGlobalCallID ccngcid, string str1, string str2, byte[] barr, bool b);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void CompleteConference(global::com.calranex.cti.client.ICCNCall iccnc);
		global::com.calranex.cti.client.ICCNLine getLine();
		/// <summary>
		/// getState, getOrigin, getDestinationType, getCallSelectStatus, getCtiCallType and
		/// getCallSecurityStatus return bare ints, so nothing in the type system ties them to a
		/// particular set of codes.
		/// </summary>
		int getState();
		int getOrigin();
		byte[] getUserData();
		int getDestinationType();
		int getDestinationCallManagerID();
		string getDeviceName();
		string getLineName();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		string Park();
		int getCallSelectStatus();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void Join(global::com.calranex.cti.client.ICCNCall[] iccncarr);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void DirectTransfer(global::com.calranex.cti.client.ICCNCall iccnc);
		/// <summary>
		/// setGlobalCallID is the only set-prefixed member of this interface, and it is not marked
		/// as throwing CCNException.
		/// </summary>
		void setGlobalCallID(global::com.calranex.cti.client.CCNGlobalCallID ccngcid);
		global::com.calranex.cti.client.ICCNCall getParentCall();
		global::com.calranex.cti.client.ICCNCallInfo getCallInfo();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void IntercomTalkBackRequest();
		int getCtiCallType();
		/// <summary>
		/// startRecording, stopRecording and updateMonitorType begin in lower case, unlike the
		/// other call-control methods. C# names are case-sensitive, so calls must match this exact
		/// spelling.
		/// </summary>
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void startRecording(int i1, int i2);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void stopRecording(int i);
		global::com.calranex.cti.client.CCNCallAttributeInfo getRecorderInfo();
		global::com.calranex.cti.client.CCNCallAttributeInfo getMonitorInitiatorInfo();
		global::com.calranex.cti.client.CCNCallAttributeInfo getMonitorTargetInfo();
		bool isRecording();
		int getCallSecurityStatus();
		string getCurrentCallingDeviceName();
		string getCurrentCalledDeviceName();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void StartSendMediaToBIB(string str1, string str2);
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void StopSendMediaToBIB();
		[global::IKVM.Attributes.Throws("com.calranex.cti.client.CCNException")]
		void updateMonitorType(int i1, int i2);
		/// <summary>
		/// These three constants repeat the defaults above with the same values and are hidden from
		/// Java callers; keep both copies equal when changing a value.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const string DEFAULT_MEDIA_DEVICE_NAME = "";
			public const int DEFAULT_MEDIA_RESOURCE_ID = (int)(0);
			public const int DEFAULT_DTMF_DELAY = (int)(0);
		}
	}
}
