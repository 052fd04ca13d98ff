namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports the start of a transfer.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTransferStartEv.java")]
	public interface CalranexTransferStartEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_TRANSFER_START_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754118;
		
		javax.telephony.Call getTransferredCall();
		javax.telephony.Call getFinalCall();
		javax.telephony.TerminalConnection getTransferController();
		javax.telephony.TerminalConnection[] getTransferControllers();
		javax.telephony.Address getTransferControllerAddress();
		string getControllerTerminalName();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754118;
		}
	}
}
