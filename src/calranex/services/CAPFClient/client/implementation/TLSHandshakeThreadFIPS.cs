/*
 * Performs the TLS handshake on a given SSLSocket on its own thread and signals a shared
 * CAPFCondition once the attempt is over. The caller builds the thread with the socket and the
 * condition, starts it, and can then wait on the condition; shutdown only clears the running flag.
 * The handshake is tried once, because both success and a caught exception clear running.
 */
namespace com.calranex.services.CAPFClient.client.implementation
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using javax.net.ssl;
    using com.calranex.services.CAPFClient.util;
    
    [SourceFile("CTQF")]
    sealed class TLSHandshakeThreadFIPS : java.lang.Thread
    {
        #region Fields
        
        [Modifiers(Modifiers.Final)]
        internal SSLSocket sslSocket;
        [Modifiers(Modifiers.Final)]
        internal CAPFCondition handshakeDone;
        internal volatile bool running;
        internal System.String threadName;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        readonly CAPFClientMgrImplFIPS clientManager;
        
        #endregion

        #region Constructors
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TLSHandshakeThreadFIPS(CAPFClientMgrImplFIPS manager, SSLSocket socket, CAPFCondition condition)
        {
            this.clientManager = manager;
            running = true;
            threadName = "TLSHandShakeThread";
            setName(threadName);
            sslSocket = socket;
            handshakeDone = condition;
        }
        #endregion
        
        #region Instance Methods
        
        public sealed override System.String toString()
        {
            return threadName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void run()
        {
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                CAPFClientMgr.OUT.capfDebugTrace(new System.Text.StringBuilder().Append(this).Append(".run  : starting up ..").ToString());
            while (true)
            {
                // If shutdown cleared running before the first pass, the loop ends here without
                // any handshake, and handshakeDone is still set.
                if (!running)
                {
                    break;
                }

                try
                {
                    sslSocket.startHandshake();
                    // startHandshake blocks until the handshake finishes, so clearing running here
                    // ends the loop after a single successful attempt.
                    running = false;
                }
                catch (System.Exception caught)
                {
                    java.lang.Exception e = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        // Exceptions that do not map to java.lang.Exception are rethrown, which
                        // leaves run before handshakeDone.set is reached.
                        throw;
                    }
                    CAPFClientMgr.OUT.errorTrace(new System.Text.StringBuilder().Append(this).Append(".run : Caught Exception : ").Append(e).ToString());
                    running = false;
                }
            }

            handshakeDone.set();
            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                CAPFClientMgr.OUT.capfDebugTrace(new System.Text.StringBuilder().Append(this).Append(".run : exiting ..").ToString());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void shutdown()
        {
            if (running)
            {
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                    CAPFClientMgr.OUT.capfDebugTrace(new System.Text.StringBuilder().Append(this).Append(".shutdown : shutting down..").ToString());
                // This only stops a later pass of the loop; it does not interrupt a startHandshake
                // call that is already in progress.
                running = false;
            }

            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                CAPFClientMgr.OUT.capfDebugTrace(new System.Text.StringBuilder().Append(this).Append(".shutdown : finished shutting down").ToString());
        }
        #endregion
    }
}
