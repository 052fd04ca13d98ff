/*
 * Exposes one set of events as object arrays: one getter per category plus one for all events,
 * each taking a boolean flag.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFileAttribute("JtapiEventDispatcher.java")]
	public interface JtapiEventSet
	{
		object[] getCoreEvents(bool b);
		object[] getCallControlEvents(bool b);
		object[] getCallCenterEvents(bool b);
		object[] getCallCtlCallCenterEvents(bool b);
		object[] getAllEvents(bool b);
	}
}
