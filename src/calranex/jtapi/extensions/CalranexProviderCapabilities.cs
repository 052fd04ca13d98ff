namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The provider's capabilities, as call center provider capabilities.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcenter.capabilities.CallCenterProviderCapabilities"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProviderCapabilities.java")]
	public interface CalranexProviderCapabilities : javax.telephony.callcenter.capabilities.CallCenterProviderCapabilities, javax.telephony.capabilities.ProviderCapabilities
	{
	}
}
