namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The identifier of a call; it can carry an application object.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexObjectContainer"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexCallID.java")]
	public interface CalranexCallID : CalranexObjectContainer
	{
		// The same identifier as an int, next to the call it names.
		int intValue();
		
		CalranexCall getCall();
	}
}
