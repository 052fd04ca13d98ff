/*
 * Runs the TLS handshake on an SSLSocket in its own thread and signals a CAPFCondition when done,
 * so the creator can wait on the condition rather than block in startHandshake. The loop makes at
 * most one attempt: success and a mapped exception both clear running, and the condition is set
 * either way, so a waiter is released on failure too. shutdown only clears the flag and cannot
 * interrupt a handshake in progress; if it is called before run starts, the handshake is skipped
 * and the condition is still set.
 */
using System.Runtime.CompilerServices;
using com.calranex.services.CAPFClient.util;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.net.ssl;
using Object = java.lang.Object;

namespace com.calranex.services.CAPFClient.client.implementation
{
	[SourceFile("CTQF")]
	internal sealed class TLSHandshakeThread : java.lang.Thread
	{
		[Modifiers(Modifiers.Final)]
		internal SSLSocket socket;

		/// <summary>
		/// Shared with the creator and set at the end of run.
		/// </summary>
		[Modifiers(Modifiers.Final)]
		internal CAPFCondition handshakeDone;

		internal bool running;

		internal string threadName;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private CAPFClientMgrImpl clientManager;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TLSHandshakeThread(CAPFClientMgrImpl manager, SSLSocket sslSocket, CAPFCondition condition)
		{
			this.clientManager = manager;
			running = true;
			threadName = "TLSHandShakeThread";
			setName(threadName);
			socket = sslSocket;
			handshakeDone = condition;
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
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((Object)this).append(".run  : starting up ..").toString());
			}
			while (true)
			{
				if (!running)
					break;
				try
				{
					socket.startHandshake();
					running = false;
				}
				catch (System.Exception ex)
				{
					// An exception that maps to no java.lang.Exception is rethrown, which skips
					// handshakeDone.set() and leaves any waiter unsignalled.
					java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					if ((object)mapped == null)
						throw;
					// The error is logged but not stored, so the condition being set does not tell
					// a waiter whether the handshake succeeded.
					CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append((Object)this).append(".run : Caught Exception : ").append((object)mapped).toString());
					running = false;
				}
			}
			handshakeDone.set();
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((Object)this).append(".run : exiting ..").toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void shutdown()
		{
			if (running)
			{
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((Object)this).append(".shutdown : shutting down..").toString());
				}
				running = false;
			}
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((Object)this).append(".shutdown : finished shutting down").toString());
			}
		}
	}
}
