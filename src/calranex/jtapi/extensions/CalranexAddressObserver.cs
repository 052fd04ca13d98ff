namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// An address observer that also takes the address events of this implementation.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.AddressObserver"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexAddressObserver.java")]
	public interface CalranexAddressObserver : javax.telephony.AddressObserver
	{
	}
}
