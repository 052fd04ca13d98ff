/*
 * Runs a thread that reads CAPF messages from a message input stream and hands each one to a
 * MessageHandler, with sessionStarted called first and sessionEnded at the end. The loop in run
 * continues while running is true, reads nothing while paused is set, skips unknown message IDs
 * and ends on any other failure. shutdown clears running and closes the stream from any thread. It
 * then either waits briefly for run to exit or, when called on the receive thread itself, notifies
 * the handler directly. Two tokens decide whether shutdown and the end-of-session notice go ahead.
 */
namespace com.calranex.services.CAPFClient.client.implementation
{
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using com.calranex.services.CAPFClient.protocol;
	using com.calranex.services.CAPFClient.util;
	
	[SourceFile("CTQF")]
	public sealed class CAPFReceiveThread : java.lang.Thread
	{
		internal CAPFMessageInputStream inputStream;
		internal MessageHandler handler;
		internal bool running;
		internal bool streamClosed;
		internal bool paused;
		/// <summary>
		/// Shutdown does its work only when take() on this token returns true.
		/// </summary>
		internal CAPFToken shutdownToken;
		/// <summary>
		/// Both run's exit and a shutdown made on the receive thread reach the sessionEnded call,
		/// and take() on this token decides whether it is made.
		/// </summary>
		internal CAPFToken notifyToken;
		
		[MethodImpl(MethodImplOptions.NoInlining)]		
		internal CAPFReceiveThread(CAPFMessageInputStream inputStream, MessageHandler handler) : base()
		{
			running = true;
			streamClosed = false;
			paused = false;
			shutdownToken = new CAPFToken();
			notifyToken = new CAPFToken();
			this.inputStream = inputStream;
			this.handler = handler;
			// The thread name comes from toString, which reads handler, so handler must be set
			// before this line; the name is the handler's text followed by " CAPFReceiveThread".
			base.setName(this.toString());
		}
		
		internal void  setStreamClosed()
		{
			streamClosed = true;
		}

		/// <summary>Marks the read failure that closing the stream brings as expected, and interrupts the thread.</summary>
		internal void interruptMe()
		{
			setStreamClosed();
			interrupt();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void  shutdown()
		{
			if (shutdownToken.take())
			{
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((object) this).append(".shutdown : shutting down").toString());
				}
				// Clearing running before the stream is closed lets run leave its loop once the
				// blocked read fails.
				running = false;
				try
				{
					if (inputStream != null)
						((java.io.FilterInputStream) inputStream).close();
				}
				catch (System.Exception ex)
				{
					// A throwable that does not map to java.lang.Exception is rethrown; only
					// mapped exceptions from close are logged, and the finally block clears the
					// stream either way.
					java.lang.Exception caught = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (caught == null)
					{
						throw;
					}
					CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append((object) this).append(".shutdown : caught exception ").append((object) caught).toString());
					CAPFClientMgr.OUT.logException(caught);
				}
				finally
				{
					inputStream = null;
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
					{
						CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((object) this).append(".shutdown : shutting down inputstream closed.").toString());
					}
				}
				// From another thread, wait up to 100 ms for run to exit, and run then sends the
				// end notice itself. On the receive thread, a join would only wait out its own
				// timeout, so the notice is sent here instead.
				if (!base.equals((object) java.lang.Thread.currentThread()))
				{
					if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
					{
						CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((object) this).append(".shutdown : waiting for exit").toString());
					}
					try
					{
						base.join(100L);
					}
					catch (java.lang.InterruptedException e)
					{
						CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append((object) this).append(".shutdown : caught exception ").append((object) e).toString());
						CAPFClientMgr.OUT.logException(e);
					}
				}
				else
				{
					this.notifyHandlerOfDemise();
				}
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((object) this).append(".shutdown : finished shutting down").toString());
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string  toString()
		{
			return new java.lang.StringBuffer().append((object) handler).append(" CAPFReceiveThread").toString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  notifyHandlerOfDemise()
		{
			if (notifyToken.take())
			{
				if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
				{
					CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((object) this).append(".notifyHanlderOfDemise : notifying handler of demise").toString());
				}
				handler.sessionEnded(this);
			}
		}
		
		public void  pause()
		{
			paused = true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public sealed override void run()
		{
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((object) this).append(".run : starting up...").toString());
			}
			handler.sessionStarted(this);
			try
			{
				// While paused is true, the loop keeps cycling without reading until running turns
				// false.
				while (running)
				{
					if (!paused)
					{
						try
						{
							// An unknown message ID is logged and skipped so reading goes on; any
							// other exception leaves the loop and ends the thread.
							handler.handleMessage(this, inputStream.readMessage());
						}
						catch (UnknownMessageException unknown)
						{
							CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append((object) this).append(".run : ignoring unknown message ID ").append(unknown.getMessageID()).toString());
							CAPFClientMgr.OUT.logException(unknown);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				System.Exception t = IKVM.Runtime.ByteCodeHelper.MapException<System.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				com.calranex.cti.util.ThrowableHandler.check(this.toString(), t, CAPFClientMgr.OUT.capfDebug);
				// streamClosed, set through setStreamClosed or interruptMe, marks the read failure
				// as expected and gets a one-line trace instead of a logged exception.
				if (streamClosed)
				{
					CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append((object) this).append(".run : stream closed").toString());
				}
				else
				{
					CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append((object) this).append(".run : caught ").append((object) t).toString());
					CAPFClientMgr.OUT.logException(t);
				}
			}
			finally
			{
				// A later shutdown finds inputStream null and skips the close.
				inputStream = null;
				running = false;
			}
			if (CAPFClientMgr.OUT.capfDebugTraceEnabled())
			{
				CAPFClientMgr.OUT.capfDebugTrace(new java.lang.StringBuffer().append((object) this).append(".run: exiting ").toString());
			}
			this.notifyHandlerOfDemise();
		}
	}
}
