/*
 * Shared base for terminal-connection call-control events. It forwards the terminal connection,
 * cause, meta code, trunk and call type to TermConnEvImpl, then records the calling address,
 * calling terminal, called address and last redirected address.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [SourceFile("CTQF")]
    public abstract class CallCtlTermConnEvImpl : TermConnEvImpl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected internal static void clf()
        {
        }

        /// <summary>
        /// Unlike CallCtlConnEvImpl, this passes no id argument; trunkUsed again comes before
        /// callType in the base call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlTermConnEvImpl(string cstr, javax.telephony.TerminalConnection tc, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base(cstr, tc, cause, metaCode, trunkUsed, callType)
        {
            // Set only after the base constructor returns.
            this.callingAddress = callingTerminalName;
            this.callingTerminal = callingTerminal;
            this.calledAddress = calledAddress;
            this.lastRedirectedAddress = lastRedirectedAddress;
        }

        [HideFromJava]
        static CallCtlTermConnEvImpl()
        {
            TermConnEvImpl.cxq();
        }
    }
}
