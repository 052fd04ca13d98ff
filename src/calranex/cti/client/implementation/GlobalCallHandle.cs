/*
 * Immutable value pair of a call manager id and a call id naming one call, convertible to and from
 * CCNGlobalCallID and usable as a hash key through its value equality.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using StringBuffer = java.lang.StringBuffer;

namespace com.calranex.cti.client.implementation
{
    [SourceFile("CTQF")]
    public sealed class GlobalCallHandle : java.lang.Object
    {
        [Modifiers(Modifiers.Final)]
        internal int managerId;

        [Modifiers(Modifiers.Final)]
        internal int callId;

        /// <summary>
        /// Builds a CCNGlobalCallID from the same two ids; fromGlobalCallID below is the inverse
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CCNGlobalCallID toGlobalCallID()
        {
            return new CCNGlobalCallID(managerId, callId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static GlobalCallHandle fromGlobalCallID(CCNGlobalCallID globalCallID)
        {
            return new GlobalCallHandle(globalCallID.callManagerID, globalCallID.callID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GlobalCallHandle(int managerId, int callId)
        {
            this.managerId = managerId;
            this.callId = callId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GlobalCallHandle():this(0, 0)
        {
        }

        public sealed override bool equals(object obj)
        {
            if (obj != null && obj is GlobalCallHandle)
            {
                GlobalCallHandle handle = (GlobalCallHandle)obj;
                // Equal only when both callId and managerId match; null or another type gives
                // false.
                if (callId == handle.callId)
                {
                    return managerId == handle.managerId;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Hashes on callId alone, which stays consistent with equals because equal handles always
        /// share callId.
        /// </summary>
        public sealed override int hashCode()
        {
            return callId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Prints the call id before the manager id, the reverse of the field order, e.g.
            // manager 1 and call 42 give "(42/1)".
            return new StringBuffer().append("(").append(callId).append("/").append(managerId).append(")").toString();
        }
    }
}
