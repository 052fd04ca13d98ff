namespace com.calranex.services.tracing
{
	/// <summary>A trace that is on whenever its writers are.</summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.services.tracing.Trace" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface UnconditionalTrace : Trace
	{
	}
}
