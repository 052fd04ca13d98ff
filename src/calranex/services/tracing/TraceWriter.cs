namespace com.calranex.services.tracing
{
	/// <summary>A destination for trace lines; each line comes with its severity level.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface TraceWriter
	{
		void println(string str, int level);

		void flush();

		void close();

		bool getEnabled();

		string getName();

		string getDescription();

		void setTraceLevels(int[] levels);

		int[] getTraceLevels();
	}
}
