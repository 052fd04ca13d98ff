using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The InvalidArgumentException this implementation throws; it keeps the CTI error code it is
	/// given (0 when none) for getErrorCode.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexJtapiException" })]
	[SourceFile("CTQF")]
	public class InvalidArgumentExceptionImpl : javax.telephony.InvalidArgumentException, com.calranex.jtapi.extensions.CalranexJtapiException
	{
		private int errorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidArgumentExceptionImpl(string message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidArgumentExceptionImpl(string message, int errorCode) : base(message)
		{
			this.errorCode = errorCode;
		}

		public virtual int getErrorCode()
		{
			return this.errorCode;
		}
	}
}
