namespace com.calranex.services.tracing
{
	/// <summary>A trace writer that hands every line on to a list of writers.</summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.services.tracing.TraceWriter" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface TraceWriterManager : TraceWriter
	{
		void setTraceWriters(TraceWriter[] writers);

		TraceWriter[] getTraceWriters();

		void addTraceWriter(TraceWriter writer);

		void removeTraceWriter(TraceWriter writer);
	}
}
