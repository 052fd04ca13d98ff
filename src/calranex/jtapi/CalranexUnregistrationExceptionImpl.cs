using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The CalranexUnregistrationException this implementation throws when a media or route
	/// terminal cannot unregister.
	/// </summary>
	[SourceFile("CTQF")]
	public class CalranexUnregistrationExceptionImpl : com.calranex.jtapi.extensions.CalranexUnregistrationException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexUnregistrationExceptionImpl(string message) : base(message)
		{
		}
	}
}
