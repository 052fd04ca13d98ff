/*
 * Immutable pair of integers describing a media device, its type and its number of configured
 * ports, fixed at construction and read through two getters.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class MediaDeviceConfigInfo : j {
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private readonly int deviceType;
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private readonly int configuredPorts;

        /// <summary>
        /// The first argument becomes the device type and the second the port count; any int,
        /// including zero or negative values, is stored as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaDeviceConfigInfo(int i1, int i2) {
            this.deviceType = i1;
            this.configuredPorts = i2;
        }

        public int getDeviceType() {
            return this.deviceType;
        }

        public int getConfiguredPorts() {
            return this.configuredPorts;
        }
    }
}
