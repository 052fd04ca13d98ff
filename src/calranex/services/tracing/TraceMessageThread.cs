/*
 * Base for a low-priority worker thread that drains a TraceBlockingQueue and passes each message
 * to the subclass's traceMessageReceived. Producers call sendTraceMessage, which enqueues only
 * while running. run takes items one at a time or as whole batches, can wake on a timeout, can
 * gather queue statistics, and on stop drains what is left as one final batch. shutdown clears
 * running under the queue lock, interrupts the thread and, unless called from the worker itself,
 * waits for it to end.
 */
using System.Runtime.CompilerServices;
using com.calranex.cti.util;
using IKVM.Attributes;

namespace com.calranex.services.tracing
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class TraceMessageThread : java.lang.Thread
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Token shutdownToken;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TraceBlockingQueue queue;

		/// <summary>
		/// Written under the queue lock in shutdown and sendTraceMessage; run reads it through
		/// isRunning without that lock and clears it in its final block.
		/// </summary>
		private bool running;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string threadName;

		private bool catchExceptions;

		private bool batchMessages;

		private bool periodicWakeupEnabled;

		private long periodicWakeupInterval;

		private string periodicWakeupMessage;

		private bool collectStatistics;

		private int statisticsReportingInterval;

		/// <summary>
		/// Counts takes, not messages: a batch from takeAll counts as one.
		/// </summary>
		private int messageCount;

		public const int DEFAULT_STATISTICS_REPORTING_INTERVAL = 100;

		protected internal abstract void traceMessageReceived(object obj);

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void dih()
		{
		}

		public sealed override string toString()
		{
			return threadName;
		}

		protected internal void shutdownComplete()
		{
		}

		protected internal void shutdownCompletePending()
		{
		}

		protected internal virtual bool initialize()
		{
			return true;
		}

		public bool isRunning()
		{
			return running;
		}

		public bool getBatchMessages()
		{
			return batchMessages;
		}

		protected internal void statisticsGathered(int i)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dispatch(object message)
		{
			// In batch mode the message must be the object[] returned by takeAll or peekAll; a
			// single object here would fail the cast.
			if (batchMessages)
			{
				object[] messages = (object[])message;
				for (int i = 0; i < messages.Length; i++)
				{
					System.Exception failure = deliver(messages[i]);
					if (failure != null)
					{
						java.io.ByteArrayOutputStream byteArrayOutputStream = new java.io.ByteArrayOutputStream();
						java.io.PrintWriter printWriter = new java.io.PrintWriter(byteArrayOutputStream);
						java.lang.Throwable.instancehelper_printStackTrace(failure, printWriter);
						printWriter.close();
					}
				}
				return;
			}
			System.Exception failure2 = deliver(message);
			if (failure2 != null)
			{
				java.io.ByteArrayOutputStream byteArrayOutputStream2 = new java.io.ByteArrayOutputStream();
				java.io.PrintWriter printWriter2 = new java.io.PrintWriter(byteArrayOutputStream2);
				java.lang.Throwable.instancehelper_printStackTrace(failure2, printWriter2);
				printWriter2.close();
			}
		}

		public void setBatchMessages(bool b)
		{
			batchMessages = b;
		}

		protected internal void uninitialize()
		{
		}

		/// <summary>
		/// Returns the mapped exception instead of throwing when catchExceptions is set; otherwise
		/// an exception from traceMessageReceived leaves run, still passing through uninitialize
		/// and the clearing of running.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.Exception deliver(object message)
		{
			if (catchExceptions)
			{
				try
				{
					traceMessageReceived(message);
				}
				catch (System.Exception ex)
				{
					return global::IKVM.Runtime.ByteCodeHelper.MapException<System.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				}
			}
			else
			{
				traceMessageReceived(message);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceMessageThread(string str)
		{
			shutdownToken = new Token();
			running = true;
			catchExceptions = true;
			batchMessages = false;
			periodicWakeupEnabled = false;
			periodicWakeupInterval = 0L;
			periodicWakeupMessage = "";
			collectStatistics = false;
			statisticsReportingInterval = DEFAULT_STATISTICS_REPORTING_INTERVAL;
			messageCount = 0;
			threadName = str;
			// threadName is assigned first because toString returns it; priority 1 is the lowest
			// Java thread priority.
			setName(toString());
			setPriority(1);
			queue = new TraceBlockingQueue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void shutdown()
		{
			// Proceeds only when shutdownToken.take() returns true; otherwise the call returns at
			// once.
			if (shutdownToken.take())
			{
				// Clearing running under the queue lock means no sendTraceMessage can enqueue
				// after this point; the interrupt wakes a worker blocked in take.
				lock (queue)
				{
					running = false;
					interrupt();
				}
				// A thread joining itself would wait forever, so a shutdown from inside
				// traceMessageReceived only signals shutdownCompletePending.
				if (!equals(java.lang.Thread.currentThread()))
				{
					try
					{
						join();
					}
					catch (java.lang.InterruptedException)
					{
					}
					shutdownComplete();
				}
				else
				{
					shutdownCompletePending();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void sendTraceMessage(object obj)
		{
			lock (queue)
			{
				if (running)
				{
					try
					{
						// An interrupted put is swallowed and the message is dropped.
						queue.put(obj);
					}
					catch (java.lang.InterruptedException)
					{
					}
				}
			}
		}

		public void setPeriodicWakeupEnabled(bool b)
		{
			periodicWakeupEnabled = b;
		}

		public bool getPeriodicWakeupEnabled()
		{
			return periodicWakeupEnabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPeriodicWakeupInterval(long l)
		{
			periodicWakeupInterval = l;
			// For example a thread named Writer and an interval of 5000 give "Writer: no trace
			// message within 5000 msecs."
			periodicWakeupMessage = new java.lang.StringBuffer().append(this).append(": no trace message within ").append(l).append(" msecs.")
				.toString();
		}

		public long getPeriodicWakeupInterval()
		{
			return periodicWakeupInterval;
		}

		public void setCatchExceptions(bool b)
		{
			catchExceptions = b;
		}

		public bool getCatchExceptions()
		{
			return catchExceptions;
		}

		public void setCollectStatistics(bool b)
		{
			collectStatistics = b;
		}

		public bool getCollectStatistics()
		{
			return collectStatistics;
		}

		public void setStatisticsReportingInterval(int i)
		{
			statisticsReportingInterval = i;
		}

		public int getStatisticsReportingInterval()
		{
			return statisticsReportingInterval;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void run()
		{
			try
			{
				// If initialize returns false the thread ends without calling uninitialize, only
				// clearing running.
				if (!initialize())
				{
					return;
				}
				try
				{
					while (isRunning())
					{
						object message;
						try
						{
							if (periodicWakeupEnabled)
							{
								// Timed takes return null on timeout; the loop retries until a
								// message arrives or the thread stops, and a null left after
								// stopping skips to the loop test, which then exits.
								do
								{
									message = getBatchMessages() ? queue.takeAll(periodicWakeupInterval) : queue.take(periodicWakeupInterval);
								}
								while (message == null && isRunning());
								if (message == null)
								{
									continue;
								}
							}
							else
							{
								message = batchMessages ? queue.takeAll() : queue.take();
							}
							if (collectStatistics)
							{
								// With the default interval of 100, every hundredth take reports
								// the queue's maximum length and resets the queue statistics.
								if (++messageCount == statisticsReportingInterval)
								{
									statisticsGathered(queue.getMaxLength());
									messageCount = 0;
									queue.resetStatistics();
								}
							}
						}
						catch (java.lang.InterruptedException)
						{
							// An interrupt, as sent by shutdown, just re-checks isRunning.
							continue;
						}
						catch (System.Exception)
						{
							// Any other failure while taking ends the loop and moves on to the
							// final drain.
							break;
						}
						dispatch(message);
					}
					try
					{
						// Batch mode is forced so dispatch treats peekAll's array as a batch;
						// failures during this drain are ignored.
						setBatchMessages(true);
						object[] remaining = queue.peekAll();
						if (remaining != null)
						{
							dispatch(remaining);
						}
					}
					catch (System.Exception)
					{
					}
				}
				finally
				{
					uninitialize();
				}
			}
			finally
			{
				running = false;
			}
		}
	}
}
