namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A connection of this provider that can carry an application object.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.Connection",
		"com.calranex.jtapi.extensions.CalranexObjectContainer"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexConnection.java")]
	public interface CalranexConnection : javax.telephony.Connection, CalranexObjectContainer
	{
	}
}
