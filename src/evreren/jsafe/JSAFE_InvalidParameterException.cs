namespace com.evreren.jsafe
{
	/// <summary>
	/// Raised when an object is given parameters it can't take, such as key-generation
	/// parameters of the wrong count or value.
	/// </summary>
	[global::System.Serializable]
	public class JSAFE_InvalidParameterException : global::com.evreren.jsafe.JSAFE_Exception
	{
		public JSAFE_InvalidParameterException(string message) : base(message)
		{
		}

		protected JSAFE_InvalidParameterException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
