/*
 * Bundles what is kept for one awaited response: the owning table, a Condition given the caller's
 * trace at construction, a response field, and a debug flag.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client.implementation
{
	using com.calranex.cti.protocol;
	using com.calranex.cti.util;
	using com.calranex.services.tracing;
	
	internal sealed class PendingResponse : java.lang.Object
	{
		private readonly ResponseTable table;
		
		internal readonly Condition condition;
		
		internal Response response;
		
		internal readonly bool debug;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PendingResponse(ResponseTable table, bool debug, Trace trace)
		{
			this.table = table;
			condition = new Condition();
			condition.setTrace(trace);
			this.debug = debug;
		}
	}
}
