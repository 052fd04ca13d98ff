/*
 * Runs a loop that reads messages from a MessageInputStream and hands each to a MessageHandler,
 * between sessionStarted and sessionEnded calls. shutdown stops the loop from outside by clearing
 * running and closing the stream. It then joins the thread, or reports the end at once when called
 * on the thread itself. shutdown acts only when shutdownToken.take() is true, and sessionEnded is
 * sent only when demiseToken.take() is true.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client.implementation
{
	using com.calranex.cti.protocol;
	using com.calranex.cti.util;
	using IKVM.Runtime;
	
	public sealed class ReceiveThread : java.lang.Thread
	{
		internal MessageHandler handler;
		
		internal MessageInputStream inputStream;
		
		internal bool running;
		
		internal bool closing;
		
		internal Token shutdownToken;
		
		internal Token demiseToken;
		
		internal Provider provider;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void shutdown()
		{
			if (shutdownToken.take())
			{
				provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(": shutting down").toString());
				running = false;
				try
				{
					((java.io.FilterInputStream)inputStream).close();
				}
				catch (System.Exception e)
				{
					// Exceptions that map to null are rethrown, while mapped ones from close are
					// only traced; in both cases the finally still drops the stream.
					java.lang.Exception x = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
					if (x == null)
					{
						throw;
					}
					provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(":").append(x).toString());
				}
				finally
				{
					inputStream = null;
				}
				// When called from another thread, join waits until run ends, and run calls
				// notifyDemise itself. On this thread join would wait for itself, so the end is
				// reported here instead.
				if (!equals(java.lang.Thread.currentThread()))
				{
					provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(": waiting for exit").toString());
					try
					{
						join();
					}
					catch (java.lang.InterruptedException x2)
					{
						provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(":").append(x2).toString());
					}
				}
				else
				{
					notifyDemise();
				}
				provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(": finished shutting down").toString());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ReceiveThread(MessageInputStream inputStream, MessageHandler handler, Provider pr) : base()
		{
			running = true;
			closing = false;
			shutdownToken = new Token();
			demiseToken = new Token();
			this.inputStream = inputStream;
			this.handler = handler;
			provider = pr;
			// The name comes from toString, which reads handler, so handler must be assigned
			// first.
			setName(toString());
		}
		
		/// <summary>
		/// closing only changes how run traces the exception that ends its loop.
		/// </summary>
		internal void markClosing()
		{
			closing = true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new java.lang.StringBuffer().append(handler).append(" ReceiveThread").toString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void notifyDemise()
		{
			if (demiseToken.take())
			{
				provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(this).append(": notifying handler of demise").toString());
				handler.sessionEnded(this);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(getName()).append(" starting up...").toString());
			handler.sessionStarted(this);
			try
			{
				while (running)
				{
					try
					{
						// An unknown message ID is traced and the loop goes on; any other
						// exception leaves the loop.
						handler.handleMessage(this, inputStream.readMessage());
					}
					catch (UnknownMessageException x)
					{
						provider.traceModule.ctiDebugTrace(new java.lang.StringBuffer().append(this).append(": ignoring unknown message ID ").append(x.getMessageID()).toString());
					}
				}
			}
			catch (System.Exception e)
			{
				System.Exception x = ByteCodeHelper.MapException<System.Exception>(e, ByteCodeHelper.MapFlags.None);
				ThrowableHandler.check(toString(), x, provider.traceModule.error);
				if (closing)
				{
					provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(getName()).append(": stream closed").toString());
				}
				else
				{
					provider.traceModule.ctiImplDebugTrace(new java.lang.StringBuffer().append(getName()).append(": caught ").append(x).toString());
				}
			}
			finally
			{
				inputStream = null;
				running = false;
			}
			provider.traceModule.miscDebugTrace(new java.lang.StringBuffer().append(getName()).append(": exiting").toString());
			// Reached after the loop ends, normally or through the catch; demiseToken decides
			// whether sessionEnded is sent here.
			notifyDemise();
		}
	}
}
