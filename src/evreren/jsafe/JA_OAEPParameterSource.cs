namespace com.evreren.jsafe
{
	/// <summary>
	/// A source of OAEP's encoding parameters, the last token of an OAEP transformation
	/// (JA_SpecifiedParams, "SpecifiedParams").
	/// </summary>
	internal interface JA_OAEPParameterSource
	{
	}
}
