/*
 * Keeps the provider's registry of live calls, keyed by global call ID, plus an alias table that
 * lets a second ID resolve to a call already known. Every lookup goes through findCall, which
 * tries the main table and then the aliases. getCall and getCallManager add a call only when
 * neither table holds the ID. getCalls takes a snapshot of the main table while holding its lock.
 */
using System;
using com.calranex.cti.client;
using com.calranex.cti.util;
using javax.telephony;

namespace com.calranex.jtapi {
    public sealed class CallFactory : java.lang.Object {
        internal ProviderImpl provider;
        internal java.util.Hashtable calls;
        /// <summary>
        /// Maps an extra ID to a CallImpl already in calls, and entries stay until removeAlias,
        /// even after removeCall.
        /// </summary>
        internal java.util.Hashtable callAliases;

        internal CallFactory(ProviderImpl p0) {
            this.calls = new java.util.Hashtable();
            this.callAliases = new java.util.Hashtable();
            this.provider = p0;
        }

        internal CallManager getCallManager(CCNGlobalCallID p0) {
            CallImpl a;
            if ((a = this.findCall(p0)) == null) {
                this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append((object) this.provider).append(" getCallManager() Creating new Call/CallManager").toString());
                a = this.createCall(p0);
            } else {
                this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append((object) this.provider).append(" getCallManager() Found existing CallManager").toString());
            }

            return a.m_callManager;
        }

        /// <summary>
        /// Finds or creates, like getCallManager, but returns the call itself; a null ID returns
        /// null.
        /// </summary>
        internal CallImpl getCall(CCNGlobalCallID p0) {
            CallImpl a;
            if ((a = this.findCall(p0)) == null) {
                a = this.createCall(p0);
            }

            return a;
        }

        /// <summary>
        /// The main table wins over aliases, and a null ID returns null before any table is
        /// touched.
        /// </summary>
        internal CallImpl findCall(CCNGlobalCallID p0) {
            if (p0 != null) {
                CallImpl a = (CallImpl) this.calls.get(p0);
                if (a == null) {
                    a = (CallImpl) this.callAliases.get(p0);
                }

                return a;
            }

            return null;
        }

        internal void removeAlias(CCNGlobalCallID p0) {
            if (p0 != null) {
                this.callAliases.remove(p0);
            }
        }

        internal CallManager findCallManager(CCNGlobalCallID p0) {
            CallImpl a;
            if ((a = this.findCall(p0)) != null) {
                return a.m_callManager;
            }

            return null;
        }

        /// <summary>
        /// Creates without looking first, and put replaces any call held under the same ID, so
        /// callers check findCall beforehand, as getCall and getCallManager do.
        /// </summary>
        internal CallImpl createCall(CCNGlobalCallID p0) {
            CallImpl a = null;
            if (p0 != null) {
                a = new CallImpl(this.provider, p0);
                this.calls.put(p0, a);
            }

            return a;
        }

        /// <summary>
        /// Drops only the main entry, leaving any aliases to the same call for removeAlias.
        /// </summary>
        internal void removeCall(CCNGlobalCallID p0) {
            this.calls.remove(p0);
        }

        /// <summary>
        /// Adds p2 as an alias for the call known under p1, only when p2 resolves to nothing yet
        /// and p1 to a call. For example, with p1 in calls and p2 unknown, findCall(p2) afterwards
        /// returns the p1 call.
        /// </summary>
        internal void addAlias(ICCNCall p0, CCNGlobalCallID p1, CCNGlobalCallID p2) {
            if (this.findCall(p2) == null) {
                CallImpl a = this.findCall(p1);
                if (a != null) {
                    this.callAliases.put(p2, a);
                }
            }
        }

        internal Call[] getCalls() {
            Call[] a = null;
            ArrayList b = new ArrayList();
            try {
                lock (this.calls) {
                    java.util.Enumeration c;
                    if ((c = this.calls.elements()) != null) {
                        while (c.hasMoreElements()) {
                            Call d = (Call) c.nextElement();
                            // Skips a call already collected, in case the table holds it under
                            // more than one key.
                            if (!b.contains(d)) {
                                b.addElement(d);
                            }
                        }
                    }
                }
            } catch (System.Exception x) {
                java.lang.Throwable ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Throwable>(x, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                // A java Exception during enumeration is traced and the calls collected so far are
                // kept, while anything else is rethrown.
                if (!(ex is java.lang.Exception)) {
                    throw;
                }

                if (this.provider.jtapiDebugTraceEnabled()) {
                    this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append("Exception thrown as call is deleted during getCalls").append((object) ex).toString());
                }
            }

            // With no calls the result stays null, not an empty array.
            if (!b.isEmpty()) {
                a = new Call[b.size()];
                b.copyInto(a);
            }

            return a;
        }
    }
}
