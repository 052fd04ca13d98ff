namespace com.calranex.services.alarm
{
	/// <summary>A destination for alarm texts, each one as DefaultAlarm composes it.</summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public interface AlarmWriter
	{
		void send(string str);

		bool getEnabled();

		void setEnabled(bool b);

		void close();

		string getName();

		string getDescription();
	}
}
