namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A call event that reports a connection removed from a conference chain.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexCallEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexConferenceChainRemovedEv.java")]
	public interface CalranexConferenceChainRemovedEv : CalranexCallEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		// This must equal CALRANEX_CONFERENCE_CHAIN_REMOVED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073754128;
		
		javax.telephony.Connection getRemovedConnection();
		CalranexConferenceChain getConferenceChain();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073754128;
		}
	}
}
