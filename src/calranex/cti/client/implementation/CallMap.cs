/*
 * Keeps the client's calls as keys of a Map with each call's CallHandle as the value, so that a
 * handle can be turned back into its Call. Lookup, add and remove lock on this instance, while
 * isEmpty and getCalls read the map without taking that lock.
 */
using System.Runtime.CompilerServices;
using com.calranex.cti.util;

namespace com.calranex.cti.client.implementation {
    [IKVM.Attributes.SourceFile("CTQF")]
    public sealed class CallMap : java.lang.Object {
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        internal Call getCall(CallHandle handle) {
            // Searches by value, the reverse of how addCall stores entries, and casts the result
            // back to Call.
            return (Call) calls.getByValue(handle);
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        internal void addCall(Call call, CallHandle handle) {
            calls.put(call, handle);
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        internal void removeCall(Call call) {
            calls.removeByKey(call);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isEmpty() {
            return calls.isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal java.util.Enumeration getCalls() {
            // Enumerates the Call keys without the instance lock, so adds or removes made while
            // enumerating are not guarded here.
            return calls.keys();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallMap() {
            calls = new Map();
        }

        internal Map calls;
    }
}
