#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface RECORDINGINVOCATIONTYPE {
        /// <summary>
        /// NOT_APPLICABLE is zero, so an unset int means no recording invocation.
        /// </summary>
        public const int NOT_APPLICABLE = 0;
        public const int SILENT = 1;
        public const int USER = 2;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            public const int NOT_APPLICABLE = 0;
            public const int SILENT = 1;
            public const int USER = 2;
        }
    }
}
