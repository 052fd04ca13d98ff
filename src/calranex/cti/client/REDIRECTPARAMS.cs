/*
 * Collects the options for a redirect as constants in several independent groups. There is a
 * boolean drop-on-failure flag, a search-space choice, a called-address option, a redirect reason
 * and a calling-party choice. Each int group starts again at 0, so a value is only meaningful
 * alongside the option it belongs to.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface REDIRECTPARAMS {
        /// <summary>
        /// These two are bool constants, not ints: REDIRECT_NORMAL is false and
        /// REDIRECT_DROP_ON_FAILURE is true, so they fill a single boolean option.
        /// </summary>
        public const bool REDIRECT_NORMAL = false;
        public const bool REDIRECT_DROP_ON_FAILURE = true;
        /// <summary>
        /// Within this and the following groups, 1 stands for CALLINGADDRESS_SEARCH_SPACE,
        /// CALLED_ADDRESS_SET_TO_REDIRECT_DESTINATION, REASON_BLINDTRANSFER or
        /// REDIRECT_WITH_MODIFIED_CALLING_PARTY, depending on which option it is passed for.
        /// </summary>
        public const int DEFAULT_SEARCH_SPACE = 0;
        public const int CALLINGADDRESS_SEARCH_SPACE = 1;
        public const int ADDRESS_SEARCH_SPACE = 2;
        public const int CALLED_ADDRESS_UNCHANGED = 0;
        public const int CALLED_ADDRESS_SET_TO_REDIRECT_DESTINATION = 1;
        public const int CALLED_ADDRESS_OPTION_SET_PREFERREDCALLEDPARTY = 2;
        public const int REASON_REDIRECT = 0;
        public const int REASON_BLINDTRANSFER = 1;
        public const int REDIRECT_WITHOUT_MODIFIED_CALLING_PARTY = 0;
        public const int REDIRECT_WITH_MODIFIED_CALLING_PARTY = 1;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors both bool constants and all int groups with equal values. Both lists must
            /// change together.
            /// </summary>
            public const bool REDIRECT_NORMAL = false;
            public const bool REDIRECT_DROP_ON_FAILURE = true;
            public const int DEFAULT_SEARCH_SPACE = 0;
            public const int CALLINGADDRESS_SEARCH_SPACE = 1;
            public const int ADDRESS_SEARCH_SPACE = 2;
            public const int CALLED_ADDRESS_UNCHANGED = 0;
            public const int CALLED_ADDRESS_SET_TO_REDIRECT_DESTINATION = 1;
            public const int CALLED_ADDRESS_OPTION_SET_PREFERREDCALLEDPARTY = 2;
            public const int REASON_REDIRECT = 0;
            public const int REASON_BLINDTRANSFER = 1;
            public const int REDIRECT_WITHOUT_MODIFIED_CALLING_PARTY = 0;
            public const int REDIRECT_WITH_MODIFIED_CALLING_PARTY = 1;
        }
    }
}
