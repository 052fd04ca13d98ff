/*
 * Builds each alarm's text from the facility, sub-facility and severity fixed at construction plus
 * each call's mnemonic and parameters, then passes the finished string to the AlarmWriter in a
 * single send. The one-parameter send wraps its pair in a ParameterList and delegates to the list
 * form, so both produce the same layout.
 */
using IKVM.Attributes;

namespace com.calranex.services.alarm
{
	/// <summary>
	/// Composes each alarm as one XML element and hands it to the writer, e.g.
	/// &lt;Alarm Name="startup 1" Severity="6"&gt;&lt;Facility&gt;TEST&lt;/Facility&gt;&lt;SubFacility&gt;TEST_SS&lt;/SubFacility&gt;&lt;ParamList&gt;...&lt;/ParamList&gt;&lt;/Alarm&gt;.
	/// Like ParameterList, it copies the texts in without XML escaping.
	/// </summary>
	[Implements(new string[] { "com.calranex.services.alarm.Alarm" })]
	[SourceFile("CTQF")]
	public class DefaultAlarm : java.lang.Object, Alarm
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string subFacility;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string facility;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int severity;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private AlarmWriter writer;

		// The sub-facility comes before the facility, the order AlarmManager.createAlarm passes
		// them in.
		public DefaultAlarm(string subFacility, string facility, int severity, AlarmWriter writer)
		{
			this.subFacility = subFacility;
			this.facility = facility;
			this.severity = severity;
			this.writer = writer;
		}

		public void send(string mnemonic, string paramName, string paramValue)
		{
			this.send(mnemonic, new ParameterList(paramName, paramValue));
		}

		public void send(string mnemonic, ParameterList parameterList)
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("<Alarm Name=\"").append(mnemonic).append("\" Severity=\"").append(this.severity).append("\">");
			stringBuffer.append("<Facility>").append(this.facility).append("</Facility>");
			stringBuffer.append("<SubFacility>").append(this.subFacility).append("</SubFacility>");
			// The parameter list goes in through its string form, between SubFacility and the
			// closing tag.
			stringBuffer.append(parameterList).append("</Alarm>");
			this.writer.send(stringBuffer.toString());
		}
	}
}
