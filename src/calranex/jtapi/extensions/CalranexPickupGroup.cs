namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// A pickup group: its DN and partition.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexPickupGroup.java")]
	public interface CalranexPickupGroup
	{
		string getPickupGroupDN();
		string getPickupGroupPartition();
	}
}
