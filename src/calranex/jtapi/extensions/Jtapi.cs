/*
 * These are small value objects for telephony state and media settings: call counts for an
 * address, codec capabilities, an RTP endpoint, a version wrapper and two exceptions. Each codec
 * subclass passes a fixed payload code and a default frame count to CalranexMediaCapability. Its
 * constructor turns the code into a name, a supported flag and a description string. The base
 * class's static constructor builds one default instance of each of six subclasses and hands them
 * out through read-only static properties. Each subclass's static constructor calls the base's
 * empty EnsureInitialized, so touching any subclass first runs the base initialization that fills
 * those shared defaults.
 */
namespace com.calranex.jtapi.extensions {
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexAddressCallInfo : java.lang.Object {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int numActiveCalls;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int maxActiveCalls;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int numCallsOnHold;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int maxCallsOnHold;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private CalranexCall[] calls;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int numParkedCalls;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddressCallInfo(int activeCalls, int maxActive, int callsOnHold, int maxOnHold, CalranexCall[] callList, int parkedCalls) {
            numActiveCalls = activeCalls;
            maxActiveCalls = maxActive;
            numCallsOnHold = callsOnHold;
            maxCallsOnHold = maxOnHold;
            calls = callList;
            numParkedCalls = parkedCalls;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddressCallInfo(int activeCalls, int maxActive, int callsOnHold, int maxOnHold, CalranexCall[] callList) {
            numActiveCalls = activeCalls;
            maxActiveCalls = maxActive;
            numCallsOnHold = callsOnHold;
            maxCallsOnHold = maxOnHold;
            calls = callList;
            numParkedCalls = 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexAddressCallInfo(int activeCalls, int maxActive, int callsOnHold, int maxOnHold) {
            numActiveCalls = activeCalls;
            maxActiveCalls = maxActive;
            numCallsOnHold = callsOnHold;
            maxCallsOnHold = maxOnHold;
            // With no call list, getCalls returns null, so callers must check before iterating.
            calls = null;
            numParkedCalls = 0;
        }
        public int getMaxActiveCalls() {
            return maxActiveCalls;
        }
        public int getMaxCallsOnHold() {
            return maxCallsOnHold;
        }
        public int getNumActiveCalls() {
            return numActiveCalls;
        }
        public int getNumCallsOnHold() {
            return numCallsOnHold;
        }
        /// <summary>
        /// Returns the stored array reference itself, so a caller that changes an element changes
        /// what later calls see. It is null when the four-argument constructor was used.
        /// </summary>
        public CalranexCall[] getCalls() {
            return calls;
        }
        public int getNumParkedCalls() {
            return numParkedCalls;
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexG711MediaCapability : CalranexMediaCapability {
        public const int FRAMESIZE_TWENTY_MILLISECOND_PACKET = 20;
        public const int FRAMESIZE_THIRTY_MILLISECOND_PACKET = 30;
        public const int FRAMESIZE_SIXTY_MILLISECOND_PACKET = 60;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureG711Initialized() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexG711MediaCapability() : this(30) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexG711MediaCapability(int framesPerPacket) : base(4, framesPerPacket) {
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        static CalranexG711MediaCapability() {
            CalranexMediaCapability.EnsureInitialized();
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexG723MediaCapability : CalranexMediaCapability {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int bitRate;
        public const int FRAMESIZE_TWENTY_MILLISECOND_PACKET = 20;
        public const int FRAMESIZE_THIRTY_MILLISECOND_PACKET = 30;
        public const int FRAMESIZE_SIXTY_MILLISECOND_PACKET = 60;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureG723Initialized() {
        }
        public int getBitRate() {
            return bitRate;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexG723MediaCapability() : this(30, 2) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexG723MediaCapability(int framesPerPacket, int rate) : base(9, framesPerPacket) {
            bitRate = rate;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString() {
            // Appends a rate suffix to the base description. The default (30, 2) gives "G.723.1 30
            // frame packet size 6.4k bit rate", while rate 1 gives "G.723.1 30 frame packet size
            // 5.3k".
            return new java.lang.StringBuffer().append(base.toString()).append(bitRate != 1 ? " 6.4k bit rate" : " 5.3k").toString();
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        static CalranexG723MediaCapability() {
            CalranexMediaCapability.EnsureInitialized();
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexG729MediaCapability : CalranexMediaCapability {
        public const int FRAMESIZE_TWENTY_MILLISECOND_PACKET = 20;
        public const int FRAMESIZE_THIRTY_MILLISECOND_PACKET = 30;
        public const int FRAMESIZE_SIXTY_MILLISECOND_PACKET = 60;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureG729Initialized() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexG729MediaCapability() : this(11, 30) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexG729MediaCapability(int payloadType, int framesPerPacket) : base(payloadType, framesPerPacket) {
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        static CalranexG729MediaCapability() {
            CalranexMediaCapability.EnsureInitialized();
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexGSMMediaCapability : CalranexMediaCapability {
        public const int FRAMESIZE_EIGHTY_MILLISECOND_PACKET = 80;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureGsmInitialized() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexGSMMediaCapability() : this(80) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexGSMMediaCapability(int framesPerPacket) : base(80, framesPerPacket) {
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        static CalranexGSMMediaCapability() {
            CalranexMediaCapability.EnsureInitialized();
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexIsacMediaCapability : CalranexMediaCapability {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureIsacInitialized() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexIsacMediaCapability() : base(89, 30) {
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        static CalranexIsacMediaCapability() {
            CalranexMediaCapability.EnsureInitialized();
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexJtapiVersion : java.lang.Object {
        internal com.calranex.cti.util.Version version;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexJtapiVersion() {
            version = new com.calranex.cti.util.Version();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString() {
            return new java.lang.StringBuffer().append("Calranex Jtapi version ").append(version.toString()).toString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int getMajorVersion() {
            return version.getMajorVersion();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int getMinorVersion() {
            return version.getMinorVersion();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int getRevisionNumber() {
            return version.getRevisionNumber();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int getBuildNumber() {
            return version.getBuildNumber();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int getExtendedBuildNumber() {
            return version.getExtendedBuildNumber();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getBuildDescription() {
            return version.getBuildDescription();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getVersion() {
            return version.getVersion();
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexMediaCapability : java.lang.Object {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int payloadType;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int maxFramesPerPacket;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string description;
        /// <summary>
        /// Starts true and is cleared by the constructor's switch for codes 1, 13, 81 and every
        /// code without its own named case.
        /// </summary>
        private bool supported;
        /// <summary>
        /// Shared default instances, one per subclass, assigned by the static constructor and
        /// returned by the static properties below. Every caller of a property gets the same
        /// object.
        /// </summary>
        internal static CalranexMediaCapability g711;
        internal static CalranexMediaCapability g723;
        internal static CalranexMediaCapability g729;
        internal static CalranexMediaCapability isac;
        internal static CalranexMediaCapability gsm;
        internal static CalranexMediaCapability wideBand;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {
        }
        public bool isSupported() {
            return supported;
        }
        public int getPayloadType() {
            return payloadType;
        }
        public int getMaxFramesPerPacket() {
            return maxFramesPerPacket;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexMediaCapability(int payload, int framesPerPacket) {
            payloadType = payload;
            maxFramesPerPacket = framesPerPacket;
            // Assumed supported until a case below says otherwise.
            supported = true;
            java.lang.StringBuffer builder = new java.lang.StringBuffer();
            string name;
            // Codes with a name and no reset keep supported true; 1, 13 and 81 get names but are
            // marked unsupported.
            switch (payload) {
            case 1:
                name = "NonStandard";
                supported = false;
                break;
            case 2:
                name = "G.711 A-law 64k";
                break;
            case 3:
                name = "G.711 A-law 56k";
                break;
            case 4:
                name = "G.711 U-law 64k";
                break;
            case 5:
                name = "G.711 U-law 56k";
                break;
            case 6:
                name = "G.722 64k";
                break;
            case 7:
                name = "G.722 56k";
                break;
            case 8:
                name = "G.722 48k";
                break;
            case 9:
                name = "G.723.1";
                break;
            case 10:
                name = "G.728";
                break;
            case 11:
                name = "G.729";
                break;
            case 12:
                name = "G.729a";
                break;
            case 13:
                name = "IS11172AUDIOCAP";
                supported = false;
                break;
            case 15:
                name = "ACY G.729a assn";
                break;
            case 32:
                name = "Data64";
                break;
            case 33:
                name = "Data56";
                break;
            case 80:
                name = "GSM";
                break;
            case 81:
                name = "ActiveVoice";
                supported = false;
                break;
            case 25:
                name = "WideBand256K";
                break;
            case 89:
                name = "ISAC";
                break;
            // These listed codes share the default branch, so they behave exactly like an unlisted
            // value such as 17 or 90. For example, payload 17 with 30 frames gives "Unknown
            // Payload(17) 30 frame packet size" and isSupported false.
            case 14:
            case 16:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 26:
            case 28:
            case 29:
            case 30:
            case 31:
            case 34:
            case 36:
            case 37:
            case 38:
            case 39:
            case 40:
            case 41:
            case 42:
            case 43:
            case 44:
            case 45:
            case 46:
            case 47:
            case 48:
            case 49:
            case 50:
            case 51:
            case 52:
            case 53:
            case 54:
            case 55:
            case 56:
            case 57:
            case 58:
            case 59:
            case 60:
            case 61:
            case 62:
            case 63:
            case 64:
            case 65:
            case 66:
            case 67:
            case 68:
            case 69:
            case 70:
            case 71:
            case 72:
            case 73:
            case 74:
            case 75:
            case 76:
            case 77:
            case 78:
            case 79:
            case 82:
            case 84:
            case 85:
            case 86:
            case 87:
            case 88:
            default:
                name = new java.lang.StringBuffer().append("Unknown Payload(").append(payload).append(")").toString();
                supported = false;
                break;
            }
            // Every description has the same shape, name then frame count then the fixed suffix,
            // and toString returns it without recomputing.
            builder.append(name);
            builder.append(" ");
            builder.append(framesPerPacket);
            builder.append(" frame packet size");
            description = builder.toString();
        }
        public override string toString() {
            return description;
        }
        /// <summary>
        /// Builds the six shared defaults in this order. Creating each subclass runs that
        /// subclass's static constructor, which calls back into EnsureInitialized. Because this
        /// type's initializer is already running on the same thread, that call returns without
        /// running it again.
        /// </summary>
        static CalranexMediaCapability() {
            g711 = new CalranexG711MediaCapability();
            g723 = new CalranexG723MediaCapability();
            g729 = new CalranexG729MediaCapability();
            isac = new CalranexIsacMediaCapability();
            gsm = new CalranexGSMMediaCapability();
            wideBand = new CalranexWideBandMediaCapability();
        }
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static CalranexMediaCapability G711_64K_30_MILLISECONDS {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return g711;
            }
        }
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static CalranexMediaCapability G723_6K_30_MILLISECONDS {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return g723;
            }
        }
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static CalranexMediaCapability G729_30_MILLISECONDS {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return g729;
            }
        }
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static CalranexMediaCapability ISAC {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return isac;
            }
        }
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static CalranexMediaCapability GSM_80_MILLISECONDS {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return gsm;
            }
        }
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static CalranexMediaCapability WIDEBAND_256K_10_MILLISECONDS {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return wideBand;
            }
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexRTPParams : java.lang.Object {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private java.net.InetAddress rtpAddress;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int rtpPort;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] getRTPByteAddress() {
            if ((object)rtpAddress != null) {
                return rtpAddress.getAddress();
            }
            return null;
        }
        public int getRTPPort() {
            return rtpPort;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getRTPHostAddress() {
            if ((object)rtpAddress != null) {
                return rtpAddress.getHostAddress();
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexRTPParams(java.net.InetAddress address, int port) {
            rtpAddress = address;
            rtpPort = port;
        }
        public java.net.InetAddress getRTPAddress() {
            return rtpAddress;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getRTPAddressHostName() {
            if ((object)rtpAddress != null) {
                return rtpAddress.getHostName();
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString() {
            return new java.lang.StringBuffer().append("CalranexRTPParams").append(getRTPHostAddress()).append("/").append(getRTPPort()).toString();
        }
    }
    [System.Serializable]
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexRegistrationException : java.lang.Exception {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexRegistrationException() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexRegistrationException(string str) : base(str) {
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        protected CalranexRegistrationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    }
    [System.Serializable]
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexUnregistrationException : java.lang.Exception {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexUnregistrationException() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexUnregistrationException(string str) : base(str) {
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        protected CalranexUnregistrationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    }
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CalranexWideBandMediaCapability : CalranexMediaCapability {
        public const int FRAMESIZE_TEN_MILLISECOND_PACKET = 10;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureWideBandInitialized() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexWideBandMediaCapability() : this(10) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalranexWideBandMediaCapability(int framesPerPacket) : base(25, framesPerPacket) {
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        static CalranexWideBandMediaCapability() {
            CalranexMediaCapability.EnsureInitialized();
        }
    }
}
