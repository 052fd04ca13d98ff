/*
 * Background thread that drains a CAPFMessageQueue and hands each message, one at a time on this
 * thread, to CAPFClientMgrImpl.handleMessageFromQueue. The loop polls isAvailable without blocking
 * or sleeping, so it keeps spinning while the queue is empty. shutdown stops the loop by clearing
 * the running flag, and the loop exits at its next check of that flag.
 */
using System.Runtime.CompilerServices;
using com.calranex.services.CAPFClient.util;
using IKVM.Attributes;
using java.lang;
using Object = java.lang.Object;

namespace com.calranex.services.CAPFClient.client.implementation
{
	[SourceFile("CTQF")]
	internal sealed class CAPFEventHandlerThread : Thread
	{
		[Modifiers(Modifiers.Final)]
		internal CAPFToken shutdownToken;

		/// <summary>
		/// Read by run on each pass and cleared by shutdown from another thread.
		/// </summary>
		internal bool running;

		internal string threadName;

		internal CAPFMessageQueue messageQueue;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private CAPFClientMgrImpl clientManager;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CAPFEventHandlerThread(CAPFClientMgrImpl manager, CAPFMessageQueue queue)
		{
			this.clientManager = manager;
			shutdownToken = new CAPFToken();
			running = true;
			threadName = "CAPFEventHandlerThread";
			messageQueue = null;
			setName(threadName);
			messageQueue = queue;
		}

		public sealed override string toString()
		{
			return threadName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void run()
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new StringBuffer().append((Object)this).append(".run  : starting up ..").toString());
			}
			while (true)
			{
				if (!running)
					break;
				if (messageQueue.isAvailable())
				{
					// Each item is cast to CAPFMessage; any other object in the queue would throw
					// here, and nothing in run catches it.
					clientManager.handleMessageFromQueue((com.calranex.services.CAPFClient.protocol.CAPFMessage)messageQueue.get());
				}
			}
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new StringBuffer().append((Object)this).append(".run : exiting ..").toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void shutdown()
		{
			// The flag is cleared only when take() returns true and the loop is still running;
			// otherwise it is left alone, yet the finished message below is still traced.
			if (shutdownToken.take() && running)
			{
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new StringBuffer().append((Object)this).append(".shutdown : shutting down..").toString());
				}
				running = false;
			}
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new StringBuffer().append((Object)this).append(".shutdown : finished shutting down").toString());
			}
		}
	}
}
