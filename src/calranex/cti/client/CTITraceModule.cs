/*
 * Sealed trace module for the CTI client that passes its name string, trace writer manager, alarm
 * manager and client properties unchanged to TraceModuleImpl.
 */
using com.calranex.cti.client.implementation;
using com.calranex.services.alarm;
using com.calranex.services.tracing;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public sealed class CTITraceModule : TraceModuleImpl {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CTITraceModule(string str, TraceWriterManager twm, AlarmManager am, CtiClientProperties ccp)
            : base(str, twm, am, ccp) {
        }
    }
}
