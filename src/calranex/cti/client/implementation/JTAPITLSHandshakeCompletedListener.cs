/*
 * Handshake listener for TLS sockets that writes each completed handshake event to the protocol
 * debug trace when that trace is enabled, and otherwise does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.net.ssl;
using StringBuffer = java.lang.StringBuffer;

namespace com.calranex.cti.client.implementation
{
    [ImplementsAttribute(new string[] { "javax.net.ssl.HandshakeCompletedListener" })]
    [SourceFile("CTQF")]
    public class JTAPITLSHandshakeCompletedListener : java.lang.Object, javax.net.ssl.HandshakeCompletedListener, java.util.EventListener
    {
        private CTITraceModule traceModule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTAPITLSHandshakeCompletedListener(CTITraceModule ctitm)
        {
            // ctitm must not be null, since handshakeCompleted calls it without a check.
            this.traceModule = null;
            this.traceModule = ctitm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void handshakeCompleted(HandshakeCompletedEvent hce)
        {
            // Checking the flag first skips building the message string when protocol tracing is
            // off.
            if (traceModule.protocolDebugTraceEnabled())
            {
                traceModule.protocolDebugTrace(new StringBuffer().append(" JTAPITLSHandshakeCompletedListener:handshakeCompleted : ").append((object)hce).toString());
            }
        }
    }
}
