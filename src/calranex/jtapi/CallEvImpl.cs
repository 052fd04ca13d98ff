/*
 * Base for call events. Every constructor funnels into one of two main constructors, which build
 * the event text and pass id, metaCode, cause and calranexCause to the base, with reason as well
 * in the second one. Each main constructor then records the provider and the call and prints the
 * event. The other overloads find the call from a Connection or TerminalConnection, or supply
 * metaCode 136 when none is given. The getters only read fields, and these constructors never set
 * the calling, called and redirected address fields.
 */
using System;
using com.calranex.jtapi.extensions;
using javax.telephony;

namespace com.calranex.jtapi {
    public abstract class CallEvImpl : EvImpl, CalranexCallEv {
        /// <summary>
        /// Null when the observable is not a CallImpl, and getCall then returns null.
        /// </summary>
        internal CallImpl call;
        internal Address callingAddress;
        internal Terminal callingTerminal;
        internal Address calledAddress;
        internal Address lastRedirectedAddress;
        internal ProviderImpl provider;

        /// <summary>
        /// With the provider's debug trace off, the description passes through unchanged. With it
        /// on, a prefix names the source: for a CallImpl with provider ID P and call ID C, the
        /// description "Held" becomes "(P) C Held". Any other observable has its toString put in
        /// front instead.
        /// </summary>
        internal CallEvImpl(string description, CallObservable observable, int id, int calranexCause, int metaCode, int cause) : base(!((ProviderImpl) observable.getProvider()).jtapiDebugTraceEnabled() ? description : new java.lang.StringBuffer().append(!(observable is CallImpl) ? java.lang.Object.instancehelper_toString(observable) : new java.lang.StringBuffer().append("(").append(((ProviderImpl) ((CallImpl) observable).getProvider()).getProviderID()).append(") ").append(java.lang.Object.instancehelper_toString(((CallImpl) observable).getCallID())).toString()).append(" ").append(description).toString(), id, metaCode, cause, calranexCause) {
            this.calranexCause = calranexCause;
            provider = (ProviderImpl) observable.getProvider();
            if (observable is CallImpl) {
                call = (CallImpl) observable;
            }

            // Each overload reaches exactly one main constructor, so each event is printed once,
            // after provider and call are assigned.
            printEvent(provider);
        }

        /// <summary>
        /// Treats the call itself as the observable.
        /// </summary>
        internal CallEvImpl(string description, Call observedCall, int id, int calranexCause, int metaCode, int cause) : this(description, (CallObservable) observedCall, id, calranexCause, metaCode, cause) {
        }

        /// <summary>
        /// Same as the first constructor but also passes a reason to the base and stores it in callControlCause.
        /// </summary>
        internal CallEvImpl(string description, CallObservable observable, int id, int calranexCause, int metaCode, int cause, int reason) : base(!((ProviderImpl) observable.getProvider()).jtapiDebugTraceEnabled() ? description : new java.lang.StringBuffer().append(!(observable is CallImpl) ? java.lang.Object.instancehelper_toString(observable) : new java.lang.StringBuffer().append("(").append(((ProviderImpl) ((CallImpl) observable).getProvider()).getProviderID()).append(") ").append(java.lang.Object.instancehelper_toString(((CallImpl) observable).getCallID())).toString()).append(" ").append(description).toString(), id, metaCode, cause, calranexCause, reason) {
            this.calranexCause = calranexCause;
            this.callControlCause = reason;
            provider = (ProviderImpl) observable.getProvider();
            if (observable is CallImpl) {
                call = (CallImpl) observable;
            }

            printEvent(provider);
        }

        /// <summary>
        /// Takes the event's call from the connection, then continues through the Call overload.
        /// </summary>
        internal CallEvImpl(string description, Connection connection, int id, int calranexCause, int metaCode, int cause) : this(description, (Call) connection.getCall(), id, calranexCause, metaCode, cause) {
        }

        /// <summary>
        /// Walks from terminal connection to connection to call, so the event reports on the call,
        /// not the terminal.
        /// </summary>
        internal CallEvImpl(string description, TerminalConnection terminalConnection, int id, int calranexCause, int metaCode, int cause) : this(description, (Call) terminalConnection.getConnection().getCall(), id, calranexCause, metaCode, cause) {
        }

        /// <summary>
        /// Shorter overloads like this one fill in metaCode 136 and keep every other argument.
        /// </summary>
        internal CallEvImpl(string description, Call observedCall, int id, int calranexCause, int cause) : this(description, observedCall, id, calranexCause, 136, cause) {
        }

        /// <summary>
        /// Counterpart of the Connection overload that carries a reason, going straight to the
        /// second main constructor.
        /// </summary>
        internal CallEvImpl(string description, Connection connection, int id, int calranexCause, int metaCode, int cause, int reason) : this(description, (CallObservable) connection.getCall(), id, calranexCause, metaCode, cause, reason) {
        }

        internal CallEvImpl(string description, Connection connection, int id, int calranexCause, int cause) : this(description, connection, id, calranexCause, 136, cause) {
        }

        /// <summary>
        /// Same chain from terminal connection to call, but keeps the reason.
        /// </summary>
        internal CallEvImpl(string description, TerminalConnection terminalConnection, int id, int calranexCause, int metaCode, int cause, int reason) : this(description, (CallObservable) terminalConnection.getConnection().getCall(), id, calranexCause, metaCode, cause, reason) {
        }

        internal CallEvImpl(string description, TerminalConnection terminalConnection, int id, int calranexCause, int cause) : this(description, terminalConnection, id, calranexCause, 136, cause) {
        }

        public Call getCall() {
            return call;
        }

        public Address getCallingAddress() {
            return this.callingAddress;
        }

        public Terminal getCallingTerminal() {
            return this.callingTerminal;
        }

        public Address getCalledAddress() {
            return this.calledAddress;
        }

        public Address getLastRedirectedAddress() {
            return this.lastRedirectedAddress;
        }

        /// <summary>
        /// Returns the cause stored in calranexCause, the same value passed as calranexCause.
        /// </summary>
        public virtual int getCalranexCause() {
            return this.calranexCause;
        }

        /// <summary>
        /// Returns the inherited featureReason, which no constructor here assigns.
        /// </summary>
        public virtual int getCalranexFeatureReason() {
            return this.featureReason;
        }
    }
}
