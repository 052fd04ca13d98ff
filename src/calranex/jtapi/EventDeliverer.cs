/*
 * Contract for handing a JtapiEventSet on for delivery, either alone or together with one extra
 * object.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFileAttribute("JtapiEventDispatcher.java")]
	public interface EventDeliverer
	{
		void deliverEvents(JtapiEventSet jes);
		void deliverEvents(JtapiEventSet jes, object obj);
	}
}
