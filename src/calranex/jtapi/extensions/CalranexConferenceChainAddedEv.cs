namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports a connection added to a conference chain.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexConferenceChainAddedEv.java")]
	public interface CalranexConferenceChainAddedEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_CONFERENCE_CHAIN_ADDED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754121;
		
		javax.telephony.Connection getAddedConnection();
		CalranexConferenceChain getConferenceChain();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754121;
		}
	}
}
