/*
 * Declares one module's trace services. It hands out conditional and unconditional traces by
 * optional facility and type, and keeps the module's sub-facility names. It holds the
 * TraceWriterManager the traces print through, and switches all traces or timestamps on and off
 * together.
 */
namespace com.calranex.services.tracing
{
	/// <summary>The traces of one registered module, and the writers they print to.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface TraceManager
	{
		string getName();

		ConditionalTrace getConditionalTrace(string facility, int type);

		ConditionalTrace getConditionalTrace(int type);

		UnconditionalTrace getUnconditionalTrace(string facility, int type);

		UnconditionalTrace getUnconditionalTrace(int type);

		void addSubFacilities(string[] names);

		void addSubFacility(string str);

		void setSubFacilities(string[] names);

		void setSubFacility(string str);

		string[] getSubFacilities();

		TraceWriterManager getTraceWriterManager();

		void setTraceWriterManager(TraceWriterManager twm);

		void removeTrace(Trace trace);

		global::java.util.Enumeration getTraces();

		void enableAll();

		void disableAll();

		void enableTimeStamp();

		void disableTimeStamp();
	}
}
