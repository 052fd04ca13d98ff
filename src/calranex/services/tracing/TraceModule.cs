namespace com.calranex.services.tracing
{
	/// <summary>A part of the program that registers with TraceManagerFactory under a name.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface TraceModule
	{
		string getTraceModuleName();

		TraceManager getTraceManager();
	}
}
