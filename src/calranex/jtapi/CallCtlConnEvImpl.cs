/*
 * Holds the call details common to every connection call-control event. It passes the connection
 * data to ConnEvImpl and then fills in the calling address, calling terminal, called address and
 * last redirected address. Subclasses use the shorter constructor, which fixes the id at 136, and
 * each subclass overrides getID with its own constant.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using cli = System.Runtime.CompilerServices;

namespace com.calranex.jtapi
{
    [SourceFile("CTQF")]
    public abstract class CallCtlConnEvImpl : ConnEvImpl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected internal static void ckv()
        {
        }

        /// <summary>
        /// The base call takes trunkUsed before callType, the reverse of this constructor's
        /// parameter order; keep that order when editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnEvImpl(string cstr, javax.telephony.Connection conn, int cause, int metaCode, int id, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : base(cstr, conn, cause, metaCode, id, trunkUsed, callType)
        {
            // These are set only after the base constructor returns, so code inside ConnEvImpl's
            // constructor sees them unassigned. The Address parameter named callingTerminalName
            // lands in callingAddress.
            this.callingAddress = callingTerminalName;
            this.callingTerminal = callingTerminal;
            this.calledAddress = calledAddress;
            this.lastRedirectedAddress = lastRedirectedAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CallCtlConnEvImpl(string cstr, javax.telephony.Connection conn, int cause, int metaCode, javax.telephony.Address callingTerminalName, javax.telephony.Terminal callingTerminal, javax.telephony.Address calledAddress, javax.telephony.Address lastRedirectedAddress, int callType, int trunkUsed) : this(cstr, conn, cause, metaCode, 136, callingTerminalName, callingTerminal, calledAddress, lastRedirectedAddress, callType, trunkUsed)
        {
        }

        [HideFromJava]
        static CallCtlConnEvImpl()
        {
            ConnEvImpl.ctx();
        }
    }
}
