using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The MethodNotSupportedException this implementation throws; it keeps the CTI error code it
	/// is given (0 when none) for getErrorCode. The form that takes only the code has no message.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexJtapiException" })]
	[SourceFile("CTQF")]
	public class MethodNotSupportedExceptionImpl : javax.telephony.MethodNotSupportedException, com.calranex.jtapi.extensions.CalranexJtapiException
	{
		private int errorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MethodNotSupportedExceptionImpl()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MethodNotSupportedExceptionImpl(int errorCode)
		{
			this.errorCode = errorCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MethodNotSupportedExceptionImpl(string message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MethodNotSupportedExceptionImpl(string message, int errorCode) : base(message)
		{
			this.errorCode = errorCode;
		}

		public virtual int getErrorCode()
		{
			return this.errorCode;
		}
	}
}
