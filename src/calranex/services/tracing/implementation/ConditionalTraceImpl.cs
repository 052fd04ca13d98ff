/*
 * A trace that can be switched on and off on its own. isEnabled is true only while its own flag is
 * set and the owning manager's writer manager reports enabled. Constructors without a flag start
 * enabled, and TraceManagerImpl's enableAll and disableAll reach each instance through enable and
 * disable.
 */
using System.Runtime.CompilerServices;

namespace com.calranex.services.tracing.implementation
{
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.services.tracing.ConditionalTrace" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class ConditionalTraceImpl : TraceImpl, ConditionalTrace, Trace
	{
		private bool enabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConditionalTraceImpl(TraceManagerImpl traceManagerImpl, string subFacility, int type, bool enabled)
			: base(traceManagerImpl, subFacility, type)
		{
			this.enabled = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConditionalTraceImpl(TraceManagerImpl traceManagerImpl, int type, bool enabled)
			: base(traceManagerImpl, type)
		{
			this.enabled = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConditionalTraceImpl(TraceManagerImpl traceManagerImpl, string subFacility, int type)
			: this(traceManagerImpl, subFacility, type, true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConditionalTraceImpl(TraceManagerImpl traceManagerImpl, int type)
			: this(traceManagerImpl, type, true)
		{
		}

		public void enable()
		{
			enabled = true;
		}

		public void disable()
		{
			enabled = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool isEnabled()
		{
			// Disabling here stops only this trace; enabling cannot override a writer manager that
			// reports disabled.
			return enabled && I();
		}
	}
}
