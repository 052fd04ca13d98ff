using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The PlatformException this implementation throws; it keeps the CTI error code it is given
	/// (0 when none) for getErrorCode.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexJtapiException" })]
	[SourceFile("CTQF")]
	public class PlatformExceptionImpl : javax.telephony.PlatformException, com.calranex.jtapi.extensions.CalranexJtapiException
	{
		private int errorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformExceptionImpl(string message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformExceptionImpl(string message, int errorCode) : base(message)
		{
			this.errorCode = errorCode;
		}

		public virtual int getErrorCode()
		{
			return this.errorCode;
		}
	}
}
