/*
 * Address event whose only payload is the voicemail pilot, as a string.
 */
namespace com.calranex.jtapi.extensions
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexAddrEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddrVoiceMailPilotChangedEv.java")]
	public interface CalranexAddrVoiceMailPilotChangedEv : CalranexAddrEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		// This must equal CALRANEX_ADDR_VOICEMAILPILOT_CHANGED_EV and the __Fields copy below.
		public const int ID = 1073750035;
		
		// Returned as a string, not an Address object; the interface imposes no number format.
		string getVoiceMailPilot();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073750035;
		}
	}
}
