namespace com.evreren.jsafe
{
	/// <summary>
	/// The checked exception of the crypto toolkit: an unknown algorithm or transformation name,
	/// an unsupported key format, or an operation that failed.
	/// </summary>
	[global::System.Serializable]
	public class JSAFE_Exception : global::java.lang.Exception
	{
		public JSAFE_Exception()
		{
		}

		public JSAFE_Exception(string message) : base(message)
		{
		}

		protected JSAFE_Exception(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
