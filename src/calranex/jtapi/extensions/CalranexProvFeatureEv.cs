namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A provider event that reports a feature; it names the feature.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProvEv"
	})]
	[global::IKVM.Attributes.SourceFileAttribute("CalranexProvFeatureEv.java")]
	public interface CalranexProvFeatureEv : CalranexProvEv, CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		int getFeatureID();
	}
}
