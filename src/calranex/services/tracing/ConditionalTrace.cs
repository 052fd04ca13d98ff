namespace com.calranex.services.tracing
{
	/// <summary>A trace with its own switch, besides the writers' global enable.</summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.services.tracing.Trace" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface ConditionalTrace : Trace
	{
		void enable();

		void disable();
	}
}
