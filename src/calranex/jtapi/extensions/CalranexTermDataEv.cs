namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A terminal event that carries data the device sent.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexTermEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermDataEv.java")]
	public interface CalranexTermDataEv : CalranexTermEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// This must equal CALRANEX_TERM_DATA_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745922;
		
		string getData();
		byte[] getTermData();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745922;
		}
	}
}
