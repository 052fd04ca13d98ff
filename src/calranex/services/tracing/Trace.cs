namespace com.calranex.services.tracing
{
	/// <summary>
	/// One trace of a module: a severity type (0 most severe to 7 debugging), an optional
	/// sub-facility, and lines tagged with a mnemonic ("UNK" unless set).
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface Trace
	{
		bool isEnabled();

		void println(string str);

		void println(string mnemonic, string str);

		void println(object obj);

		void println(string mnemonic, object obj);

		string getName();

		void setDefaultMnemonic(string str);

		int getType();

		string getSubFacility();
	}
}
