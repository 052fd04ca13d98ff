/*
 * Immutable pair of a node id and a device id that names one device, with value equality so two
 * handles built from the same ids compare equal and hash alike.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using StringBuffer = java.lang.StringBuffer;

namespace com.calranex.cti.client.implementation
{
    [SourceFile("CTQF")]
    public sealed class DeviceHandle : java.lang.Object
    {
        [Modifiers(Modifiers.Final)]
        internal int nodeId;

        [Modifiers(Modifiers.Final)]
        internal int deviceId;

        /// <summary>
        /// Equal only when obj is another DeviceHandle whose deviceId and nodeId both match; null
        /// or any other type gives false.
        /// </summary>
        public sealed override bool equals(object obj)
        {
            if (obj != null && obj is DeviceHandle)
            {
                DeviceHandle handle = (DeviceHandle)obj;
                if (deviceId == handle.deviceId)
                {
                    return nodeId == handle.nodeId;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeviceHandle(int nodeId, int deviceId)
        {
            this.nodeId = nodeId;
            this.deviceId = deviceId;
        }

        /// <summary>
        /// Default constructor yields the handle (0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DeviceHandle():this(0, 0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Formats as (nodeId,deviceId), e.g. node 2 and device 17 give "(2,17)".
            return new StringBuffer().append("(").append(nodeId).append(",").append(deviceId).append(")").toString();
        }

        /// <summary>
        /// Hashes on deviceId alone; this stays consistent with equals because equal handles always
        /// share deviceId, and handles differing only in nodeId simply land in the same bucket.
        /// </summary>
        public sealed override int hashCode()
        {
            return deviceId;
        }
    }
}
