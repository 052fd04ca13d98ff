namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports the end of a snapshot.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermSnapshotCompletedEv.java")]
	public interface CalranexTermSnapshotCompletedEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_SNAPSHOT_COMPLETED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745939;
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745939;
		}
	}
}
