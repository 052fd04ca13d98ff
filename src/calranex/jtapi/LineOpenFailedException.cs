using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// Checked Java exception raised when a line cannot be opened; the protected constructor
	/// exists only for .NET serialization.
	/// </summary>
	[SourceFile("CTQF")]
	[Serializable]
	public sealed class LineOpenFailedException : java.lang.Exception
	{
		[HideFromJava]
		protected LineOpenFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LineOpenFailedException(string message) : base(message)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LineOpenFailedException()
		{
		}
	}
}
