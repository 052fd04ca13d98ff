/*
 * Runs a background thread that takes messages off a shared CAPFMessageQueue and hands each one to
 * the owning CAPFClientMgrImplFIPS through handleMessageFromQueue. The constructor names the
 * thread and stores the queue. run then polls until shutdown clears the running flag, which is the
 * only way the loop ends apart from an exception thrown while a message is handled. Debug traces
 * mark start-up, exit and shutdown when tracing is enabled.
 */
namespace com.calranex.services.CAPFClient.client.implementation
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using com.calranex.services.CAPFClient.protocol;
    using com.calranex.services.CAPFClient.util;
    
    [SourceFile("CTQF")]
    sealed class CAPFEventHandlerThreadFIPS : java.lang.Thread
    {
        #region Fields
        
        [Modifiers(Modifiers.Final)]
        internal CAPFToken shutdownToken;
        /// <summary>
        /// Volatile, so that a false written by shutdown from another thread is seen by the loop in
        /// run on its next check.
        /// </summary>
        internal volatile bool running;
        internal System.String threadName;
        internal CAPFMessageQueue messageQueue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        readonly CAPFClientMgrImplFIPS clientManager;
        
        #endregion

        #region Constructors
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CAPFEventHandlerThreadFIPS(CAPFClientMgrImplFIPS manager, CAPFMessageQueue queue)
        {
            this.clientManager = manager;
            this.shutdownToken = new CAPFToken();
            running = true;
            threadName = "CAPFEventHandlerThread";
            messageQueue = null;
            setName(threadName);
            messageQueue = queue;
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
                if (!running)
                {
                    break;
                }

                // Polls the queue without blocking: when nothing is available, the loop goes
                // straight back to the running check. Each item taken is cast to CAPFMessage
                // before it is handed on.
                if (messageQueue.isAvailable())
                {
                    clientManager.handleMessageFromQueue((CAPFMessage)messageQueue.get());
                }
            }

            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                CAPFClientMgr.OUT.capfDebugTrace(new System.Text.StringBuilder().Append(this).Append(".run : exiting ..").ToString());
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void shutdown()
        {
            // Clears running only when the token's take returns true and the thread is still
            // running. The finishing trace below is written in every case.
            if (shutdownToken.take() && running)
            {
                if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                    CAPFClientMgr.OUT.capfDebugTrace(new System.Text.StringBuilder().Append(this).Append(".shutdown : shutting down..").ToString());
                running = false;
            }

            if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
                CAPFClientMgr.OUT.capfDebugTrace(new System.Text.StringBuilder().Append(this).Append(".shutdown : finished shutting down").ToString());
        }
        #endregion
    }
}
