namespace com.calranex.services.alarm
{
	/// <summary>
	/// One alarm of a facility and sub-facility at a fixed severity; each send names it by a
	/// mnemonic and carries its parameters.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface Alarm
	{
		// The mnemonic with one parameter, as the cti trace module sends it, e.g.
		// ("JtapiLinkDown", "Description", text).
		void send(string mnemonic, string paramName, string paramValue);

		void send(string mnemonic, ParameterList parameterList);
	}
}
