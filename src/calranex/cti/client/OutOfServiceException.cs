/*
 * Declares a CCNException subtype whose two public constructors both pass the same fixed integer
 * code to the base, with or without a message.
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
	public class OutOfServiceException : CCNException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OutOfServiceException() : base(-559038737)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OutOfServiceException(string str) : base(-559038737, str)
		{
		}

		/// <summary>
		/// Deserialization entry point, which hands the stored serialization data straight to the
		/// base constructor.
		/// </summary>
		[HideFromJava]
		protected OutOfServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
