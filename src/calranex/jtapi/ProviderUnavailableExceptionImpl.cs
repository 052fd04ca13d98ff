using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The ProviderUnavailableException this implementation throws, with its cause and message.
	/// </summary>
	[SourceFile("CTQF")]
	public class ProviderUnavailableExceptionImpl : javax.telephony.ProviderUnavailableException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderUnavailableExceptionImpl(int cause, string message) : base(cause, message)
		{
		}
	}
}
