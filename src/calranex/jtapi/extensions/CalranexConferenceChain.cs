namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The calls and connections that chain conferences together.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexConferenceChain.java")]
	public interface CalranexConferenceChain
	{
		CalranexCall[] getChainedConferenceCalls();
		javax.telephony.Connection[] getChainedConferenceConnections();
	}
}
