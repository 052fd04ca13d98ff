namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// An address of this provider: a call control address with a partition and an address type.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.callcontrol.CallControlAddress",
		"com.calranex.jtapi.extensions.CalranexObjectContainer"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddress.java")]
	public interface CalranexAddress : javax.telephony.Address, javax.telephony.callcontrol.CallControlAddress, CalranexObjectContainer
	{
		string getPartition();
		int getType();
	}
}
