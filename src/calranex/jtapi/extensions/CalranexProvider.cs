namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The provider of this implementation: a JTAPI provider whose object can carry an application
	/// object.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.Provider",
		"com.calranex.jtapi.extensions.CalranexObjectContainer"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvider.java")]
	public interface CalranexProvider : javax.telephony.Provider, CalranexObjectContainer
	{
	}
}
