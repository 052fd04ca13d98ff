namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that reports the security state of the media of the terminal's calls.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermSnapshotEv.java")]
	public interface CalranexTermSnapshotEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_SNAPSHOT_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745938;
		
		CalranexMediaCallSecurityIndicator[] getCalranexMediaCallSecurityIndicator();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745938;
		}
	}
}
