/*
 * Names user-notification codes for a provider. NONE is 0, and DEVICEADD through AUTOPICKUPCHANGED
 * are single bits from 1 to 1024 that can be combined with OR. The remaining codes, 9 and 257 to
 * 263, are not single bits, so they overlap the flags and are best compared by equality.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface PROVIDERUSERNOTIFYTYPE {
        public const int NONE = 0;
        public const int DEVICEADD = 1;
        public const int DEVICEREMOVE = 2;
        public const int DEVICECHANGE = 4;
        public const int USERDELETED = 8;
        /// <summary>
        /// DEVICEDELETEDFROMDB is 9, which equals USERDELETED (8) OR DEVICEADD (1). A mask holding
        /// those two bits therefore compares equal to this code.
        /// </summary>
        public const int DEVICEDELETEDFROMDB = 9;
        public const int SUPERPROVIDERCHANGED = 16;
        public const int CGPNCHANGED = 32;
        public const int PARKDNMONITORCHANGED = 64;
        public const int RECORDINGCHANGED = 128;
        public const int MONITORINGCHANGED = 256;
        public const int IPV6CHANGED = 512;
        public const int AUTOPICKUPCHANGED = 1024;
        /// <summary>
        /// Codes 257 to 263 all carry the 256 bit. For example, 257 is MONITORINGCHANGED (256) plus
        /// DEVICEADD (1), so a bitwise test for MONITORINGCHANGED also matches every code in this
        /// range. No constant here is 261.
        /// </summary>
        public const int DEVICEADDBYEMNOTIFICATION = 257;
        public const int DEVICEREMOVEBYEMNOTIFICATION = 258;
        public const int DEVICEADDBYPROFILEADDNOTIFICATION = 259;
        public const int DEVICEREMOVEBYPROFILEREMOVENOTIFICATION = 260;
        public const int DEVICEACQUIRENOTIFICATION = 262;
        public const int DEVICEDEACQUIRENOTIFICATION = 263;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors all nineteen outer codes, including the non-bit values 9 and 257 to 263, and
            /// must be kept equal to them.
            /// </summary>
            public const int NONE = 0;
            public const int DEVICEADD = 1;
            public const int DEVICEREMOVE = 2;
            public const int DEVICECHANGE = 4;
            public const int USERDELETED = 8;
            public const int DEVICEDELETEDFROMDB = 9;
            public const int SUPERPROVIDERCHANGED = 16;
            public const int CGPNCHANGED = 32;
            public const int PARKDNMONITORCHANGED = 64;
            public const int RECORDINGCHANGED = 128;
            public const int MONITORINGCHANGED = 256;
            public const int IPV6CHANGED = 512;
            public const int AUTOPICKUPCHANGED = 1024;
            public const int DEVICEADDBYEMNOTIFICATION = 257;
            public const int DEVICEREMOVEBYEMNOTIFICATION = 258;
            public const int DEVICEADDBYPROFILEADDNOTIFICATION = 259;
            public const int DEVICEREMOVEBYPROFILEREMOVENOTIFICATION = 260;
            public const int DEVICEACQUIRENOTIFICATION = 262;
            public const int DEVICEDEACQUIRENOTIFICATION = 263;
        }
    }
}
