using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The InvalidPartyException this implementation throws, with its type (0 originating, 1
	/// destination party); it keeps the CTI error code it is given (0 when none) for getErrorCode.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexJtapiException" })]
	[SourceFile("CTQF")]
	public class InvalidPartyExceptionImpl : javax.telephony.InvalidPartyException, com.calranex.jtapi.extensions.CalranexJtapiException
	{
		private int errorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidPartyExceptionImpl(int type) : base(type)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidPartyExceptionImpl(int type, string message) : base(type, message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidPartyExceptionImpl(int type, string message, int errorCode) : base(type, message)
		{
			this.errorCode = errorCode;
		}

		public virtual int getErrorCode()
		{
			return this.errorCode;
		}
	}
}
