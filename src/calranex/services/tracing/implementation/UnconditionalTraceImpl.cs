/*
 * A sealed Trace whose two constructors pass the owning TraceManagerImpl, the level and, in one
 * form, a name straight to TraceImpl, and whose isEnabled override returns the result of I() with
 * no further checks.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using com.calranex.services.tracing;

namespace com.calranex.services.tracing.implementation {
	[Implements(new string[] { "com.calranex.services.tracing.UnconditionalTrace" })]
	[SourceFile("CTQF")]
	public sealed class UnconditionalTraceImpl : TraceImpl, UnconditionalTrace, Trace {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UnconditionalTraceImpl(TraceManagerImpl traceManager, string name, int level)
			: base(traceManager, name, level) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UnconditionalTraceImpl(TraceManagerImpl traceManager, int level)
			: base(traceManager, level) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool isEnabled() {
            return I();
		}
	}
}
