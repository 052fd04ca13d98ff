/*
 * Checked exception that carries an integer result code, read through getHResult, alongside an
 * optional message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.calranex.cti.client
{
	[Serializable]
	public class CCNException : java.lang.Exception
	{
		private readonly int hResult;

		public int getHResult()
		{
			return hResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNException(int i)
		{
			hResult = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNException(int i, string str)
			: base(str)
		{
			hResult = i;
		}

		/// <summary>
		/// This deserialization constructor does not set hResult, so a rebuilt exception reports 0.
		/// </summary>
		[HideFromJava]
		protected CCNException(SerializationInfo a, StreamingContext b)
			: base(a, b)
		{
		}
	}
}
