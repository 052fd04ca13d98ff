namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// An observer that takes its events on the delivering thread instead of a thread of its own.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexSynchronousObserver.java")]
	public interface CalranexSynchronousObserver
	{
	}
}
