using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The CalranexRegistrationException this implementation throws when a media or route
	/// terminal cannot register; it keeps the CTI error code it is given (0 when none) for
	/// getErrorCode.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexJtapiException" })]
	[SourceFile("CTQF")]
	public class CalranexRegistrationExceptionImpl : com.calranex.jtapi.extensions.CalranexRegistrationException, com.calranex.jtapi.extensions.CalranexJtapiException
	{
		private int errorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexRegistrationExceptionImpl(string message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexRegistrationExceptionImpl(string message, int errorCode) : base(message)
		{
			this.errorCode = errorCode;
		}

		public virtual int getErrorCode()
		{
			return this.errorCode;
		}
	}
}
