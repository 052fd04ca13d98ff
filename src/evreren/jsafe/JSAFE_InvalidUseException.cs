namespace com.evreren.jsafe
{
	/// <summary>
	/// Raised when an object is used out of order, such as an update or final call before its
	/// init, or a key used after its sensitive data was cleared.
	/// </summary>
	[global::System.Serializable]
	public class JSAFE_InvalidUseException : global::com.evreren.jsafe.JSAFE_Exception
	{
		public JSAFE_InvalidUseException(string message) : base(message)
		{
		}

		protected JSAFE_InvalidUseException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
