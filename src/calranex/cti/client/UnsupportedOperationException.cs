/*
 * Declares a CCNException subtype carrying one fixed integer code from both public constructors,
 * with an optional message, plus a protected constructor for deserialization.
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
	public class UnsupportedOperationException : CCNException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnsupportedOperationException() : base(-1932787631)
		{
		}

		/// <summary>
		/// The message travels alongside the fixed code rather than replacing it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnsupportedOperationException(string str) : base(-1932787631, str)
		{
		}

		[HideFromJava]
		protected UnsupportedOperationException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
