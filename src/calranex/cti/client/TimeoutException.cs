/*
 * Declares a CCNException subtype that tags every instance built through its public constructors
 * with one fixed integer code, the message being optional.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
#pragma warning disable 1591

namespace com.calranex.cti.client
{
	[SourceFile("CTQF")]
	[Serializable]
	public class TimeoutException : CCNException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeoutException() : base(-1091584273)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeoutException(string str) : base(-1091584273, str)
		{
		}

		/// <summary>
		/// Forwards stored serialization data unchanged to the base during deserialization.
		/// </summary>
		[HideFromJava]
		protected TimeoutException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
