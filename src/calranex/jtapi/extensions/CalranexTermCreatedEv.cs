namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that names the terminal that was created.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexTermCreatedEv.java")]
	public interface CalranexTermCreatedEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// This must equal CALRANEX_TERM_CREATED_EV in CalranexEventID and the __Fields copy below.
		public const int ID = 1073745921;
		
		javax.telephony.Terminal getTerminal();
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const int ID = 1073745921;
		}
	}
}
