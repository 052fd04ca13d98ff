#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface URLTYPE {
        /// <summary>
        /// NO_URL is zero, so an unset int means no URL.
        /// </summary>
        public const int NO_URL = 0;
        public const int SIP_URL = 1;
        public const int TEL_URL = 2;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            public const int NO_URL = 0;
            public const int SIP_URL = 1;
            public const int TEL_URL = 2;
        }
    }
}
