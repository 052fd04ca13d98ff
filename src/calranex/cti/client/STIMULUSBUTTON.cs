/*
 * Names stimulus button codes. Codes 1 to 17 run consecutively, and five generic application
 * buttons follow at 33 to 37. No constant is 0 or falls between 18 and 32.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface STIMULUSBUTTON {
        public const int LASTNUMBERREDIAL = 1;
        public const int SPEEDDIAL = 2;
        public const int HOLD = 3;
        public const int TRANSFER = 4;
        public const int FORWARDALL = 5;
        public const int FORWARDBUSY = 6;
        public const int FORWARDNOANSWER = 7;
        public const int DISPLAY = 8;
        public const int LINE = 9;
        /// <summary>
        /// The four T120 buttons occupy the consecutive codes 10 to 13.
        /// </summary>
        public const int T120CHAT = 10;
        public const int T120WHITEBOARD = 11;
        public const int T120APPLICATIONSHARING = 12;
        public const int T120FILETRANSFER = 13;
        public const int VIDEO = 14;
        public const int VOICEMAIL = 15;
        public const int ANSWERRELEASE = 16;
        public const int AUTOANSWER = 17;
        /// <summary>
        /// The generic buttons map by offset: GENERICAPPBn equals 32 + n, so GENERICAPPB1 is 33 and
        /// GENERICAPPB5 is 37.
        /// </summary>
        public const int GENERICAPPB1 = 33;
        public const int GENERICAPPB2 = 34;
        public const int GENERICAPPB3 = 35;
        public const int GENERICAPPB4 = 36;
        public const int GENERICAPPB5 = 37;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Mirrors all twenty-two outer button codes, gap included, and must be edited in step
            /// with them.
            /// </summary>
            public const int LASTNUMBERREDIAL = 1;
            public const int SPEEDDIAL = 2;
            public const int HOLD = 3;
            public const int TRANSFER = 4;
            public const int FORWARDALL = 5;
            public const int FORWARDBUSY = 6;
            public const int FORWARDNOANSWER = 7;
            public const int DISPLAY = 8;
            public const int LINE = 9;
            public const int T120CHAT = 10;
            public const int T120WHITEBOARD = 11;
            public const int T120APPLICATIONSHARING = 12;
            public const int T120FILETRANSFER = 13;
            public const int VIDEO = 14;
            public const int VOICEMAIL = 15;
            public const int ANSWERRELEASE = 16;
            public const int AUTOANSWER = 17;
            public const int GENERICAPPB1 = 33;
            public const int GENERICAPPB2 = 34;
            public const int GENERICAPPB3 = 35;
            public const int GENERICAPPB4 = 36;
            public const int GENERICAPPB5 = 37;
        }
    }
}
