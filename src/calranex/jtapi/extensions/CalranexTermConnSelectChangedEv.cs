namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal connection event that reports a change of selection.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"javax.telephony.events.TermConnEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermConnSelectChangedEv.java")]
	public interface CalranexTermConnSelectChangedEv : javax.telephony.events.TermConnEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
	{
		// This must equal CALRANEX_TERM_CONN_SELECT_CHANGED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073762307;
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073762307;
		}
	}
}
