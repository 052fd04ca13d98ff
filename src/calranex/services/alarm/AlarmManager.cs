using IKVM.Attributes;
using com.calranex.services.tracing;

namespace com.calranex.services.alarm
{
	/// <summary>Makes the alarms of one facility, all sent through one writer.</summary>
	[SourceFile("CTQF")]
	public class AlarmManager : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string facility;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private AlarmWriter writer;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ConditionalTrace debugTrace;

		// The debug trace may be null. The error trace is taken but not used here.
		public AlarmManager(string facility, AlarmWriter writer, ConditionalTrace debugTrace, UnconditionalTrace errorTrace)
		{
			this.facility = facility;
			this.writer = writer;
			this.debugTrace = debugTrace;
		}

		public Alarm createAlarm(string subFacility, int severity)
		{
			if (this.debugTrace != null)
			{
				this.debugTrace.println(new java.lang.StringBuffer().append("created alarm ").append(this.facility).append("-").append(subFacility).append("-").append(severity).toString());
			}
			return new DefaultAlarm(subFacility, this.facility, severity, this.writer);
		}
	}
}
