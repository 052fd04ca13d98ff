#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface MEDIARESOURCETYPE {
        /// <summary>
        /// Zero is CONFERENCE, so a default or unset int reads as a conference resource rather than
        /// as no value.
        /// </summary>
        public const int CONFERENCE = 0;
        public const int IVR = 1;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            public const int CONFERENCE = 0;
            public const int IVR = 1;
        }
    }
}
