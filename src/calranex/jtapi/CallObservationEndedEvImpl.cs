/*
 * Event that reports the end of observation on a call. The constructor passes the fixed name
 * "CallObservationEndedEv", the observable and the cause, detail, meta and extra codes to
 * CallEvImpl, and keeps its own reference to the observable for getEndedObject. Callers either
 * give a meta code or use the shorter constructor, which fills in 136.
 */
using ikvm.@internal;
namespace com.calranex.jtapi
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.telephony.events.CallObservationEndedEv" })]
    [global::IKVM.Attributes.SourceFileAttribute("CallObservationEndedEvImpl.java")]
    public sealed class CallObservationEndedEvImpl : CallEvImpl, javax.telephony.events.CallObservationEndedEv, javax.telephony.events.CallEv, javax.telephony.events.Ev
    {
        // This is the same object passed to the base constructor, kept here so getEndedObject can
        // return it directly.
        internal CallObservable observable;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName()]
        public static void cnt()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CallObservationEndedEvImpl(CallObservable observable, int cause, int detail, int metaCode, int extra)
            : base("CallObservationEndedEv", observable, cause, detail, metaCode, extra)
        {
            this.observable = observable;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CallObservationEndedEvImpl(CallObservable observable, int cause, int detail, int extra)
            : this(observable, cause, detail, 136, extra)
        {
        }

        public override sealed int getID()
        {
            // A fixed event ID for this type; it differs from the ID returned by each of the other
            // event classes here.
            return 103;
        }

        public object getEndedObject()
        {
            // Returns the observable given at construction, with no copy and no null check.
            return this.observable;
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        static CallObservationEndedEvImpl()
        {
            // Runs once, before the class is first used, and calls CallEvImpl.ctx().
            com.calranex.jtapi.CallEvImpl.ctx();
        }
    }
}
