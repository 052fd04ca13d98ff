/*
 * Carries a media resource id together with a raw byte array of device data, and can render both
 * as a single string.
 */
using java.lang;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using j = java.lang.Object;

namespace com.calranex.cti.client {
    [SourceFile("CTQF")]
    public class MediaResourceInfo : j {
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private readonly int mediaResourceId;
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private readonly byte[] deviceData;

        /// <summary>
        /// The array is stored by reference, so later changes to it by the caller show up through
        /// getDeviceData and toString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaResourceInfo(int i, byte[] barr) {
            this.mediaResourceId = i;
            this.deviceData = barr;
        }

        public int getMediaResourceId() {
            return this.mediaResourceId;
        }

        public byte[] getDeviceData() {
            return this.deviceData;
        }

        /// <summary>
        /// For id 7 the text begins 'mediaResourceId= 7deviceData= ' and then the device bytes
        /// turned into a java.lang.String.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString() {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("mediaResourceId= ");
            stringBuffer.append(this.mediaResourceId);
            stringBuffer.append("deviceData= ");
            stringBuffer.append(String.newhelper(this.deviceData));
            return stringBuffer.toString();
        }
    }
}
