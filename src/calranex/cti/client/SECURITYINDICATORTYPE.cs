/*
 * Names four media security indicator codes as consecutive integers 0 to 3.
 * MEDIA_ENCRYPT_KEYS_AVAILABLE is 0, so a default int reads as that code, not as
 * MEDIA_NOT_ENCRYPTED.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface SECURITYINDICATORTYPE {
        public const int MEDIA_ENCRYPT_KEYS_AVAILABLE = 0;
        public const int MEDIA_ENCRYPT_USER_NOT_AUTHORIZED = 1;
        public const int MEDIA_ENCRYPT_KEYS_UNAVAILABLE = 2;
        public const int MEDIA_NOT_ENCRYPTED = 3;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors the four outer indicator codes and must stay equal to them.
            /// </summary>
            public const int MEDIA_ENCRYPT_KEYS_AVAILABLE = 0;
            public const int MEDIA_ENCRYPT_USER_NOT_AUTHORIZED = 1;
            public const int MEDIA_ENCRYPT_KEYS_UNAVAILABLE = 2;
            public const int MEDIA_NOT_ENCRYPTED = 3;
        }
    }
}
