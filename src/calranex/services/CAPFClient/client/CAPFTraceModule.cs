/*
 * Sealed trace module that passes its string argument straight to the TraceModuleImpl constructor
 * and adds no behaviour of its own.
 */
using System.Runtime.CompilerServices;
using com.calranex.services.CAPFClient.client.implementation;
using IKVM.Attributes;

namespace com.calranex.services.CAPFClient.client
{
	[SourceFile("CTQF")]
	public sealed class CAPFTraceModule : TraceModuleImpl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAPFTraceModule(string str)
			: base(str)
		{
		}
	}
}
