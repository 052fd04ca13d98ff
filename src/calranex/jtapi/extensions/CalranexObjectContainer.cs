namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// Holds one object that the application attaches to a JTAPI object and reads back later.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexObjectContainer.java")]
	public interface CalranexObjectContainer
	{
		object getObject();
		void setObject(object obj);
	}
}
