namespace com.calranex.jtapi.extensions
{
	/// <summary>
	/// The key material of an encrypted media stream.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("CalranexMediaEncryptionKeyInfo.java")]
	public interface CalranexMediaEncryptionKeyInfo
	{
	}
}
