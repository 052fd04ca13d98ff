/*
 * Names recording configuration codes from 0 to 3, with NONE at 0. Five names cover only four
 * distinct values.
 */
#nullable enable
namespace com.calranex.cti.client {
    [global::IKVM.Attributes.SourceFile("CTQF")]
    public interface RECORDCONFIG {
        public const int NONE = 0;
        public const int AUTOMATIC = 1;
        public const int SELECTIVE = 2;
        /// <summary>
        /// APPLICATIONCONTROLLEDCALLBASED has the same value as SELECTIVE. A switch over these
        /// constants can therefore carry only one case label for 2, and the two names cannot be
        /// told apart once stored as an int.
        /// </summary>
        public const int APPLICATIONCONTROLLEDCALLBASED = 2;
        public const int DEVICEBASED = 3;

        /// <summary>
        /// Container for IKVM.NET reflection shim members declared in this type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// Repeats the outer values, including the shared 2, with the same numbers.
            /// </summary>
            public const int NONE = 0;
            public const int AUTOMATIC = 1;
            public const int SELECTIVE = 2;
            public const int APPLICATIONCONTROLLEDCALLBASED = 2;
            public const int DEVICEBASED = 3;
        }
    }
}
