using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The InvalidStateException this implementation throws, naming the object, its object type
	/// and its state; it keeps the CTI error code it is given (0 when none) for getErrorCode.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexJtapiException" })]
	[SourceFile("CTQF")]
	public class InvalidStateExceptionImpl : javax.telephony.InvalidStateException, com.calranex.jtapi.extensions.CalranexJtapiException
	{
		private int errorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidStateExceptionImpl(object obj, int objectType, int state) : base(obj, objectType, state)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidStateExceptionImpl(object obj, int objectType, int state, string message) : base(obj, objectType, state, message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidStateExceptionImpl(object obj, int objectType, int state, string message, int errorCode) : base(obj, objectType, state, message)
		{
			this.errorCode = errorCode;
		}

		public virtual int getErrorCode()
		{
			return this.errorCode;
		}
	}
}
