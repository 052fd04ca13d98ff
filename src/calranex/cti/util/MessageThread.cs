/*
 * Runs a worker thread that takes messages from a BlockingQueue and hands each one to the
 * subclass's messageReceived. Producers call sendMessage, which enqueues under the queue's lock
 * only while the running flag is set. shutdown clears that flag and interrupts the thread under
 * the same lock, so no message is accepted after the flag changes. The run loop can wait with a
 * timeout, can take all queued messages at once in batch mode, and counts takes for periodic
 * queue-length reports. After the loop it hands on whatever is still queued, then calls
 * uninitialize. Exceptions from message handling are either logged per message or end the thread,
 * depending on catchExceptions.
 */
using com.calranex.services.tracing;

using java.io;
using java.lang;

namespace com.calranex.cti.util {
  public abstract class MessageThread : Thread {
    
    /// <summary>
    /// The body of shutdown runs only when take() on this token returns true.
    /// </summary>
    private Token shutdownToken = new Token();

    private Trace errorTrace;

    private Trace debugTrace;

    /// <summary>
    /// Its monitor is also what serialises sendMessage against the running-flag change in shutdown.
    /// </summary>
    private BlockingQueue queue;

    /// <summary>
    /// Starts true; cleared by shutdown and again when run exits, after which sendMessage drops
    /// messages.
    /// </summary>
    private bool running;

    private string threadName;

    private bool catchExceptions;

    private bool batchMessages;

    private bool periodicWakeupEnabled;

    /// <summary>
    /// Timeout handed to the queue's take calls while periodic wakeup is enabled.
    /// </summary>
    private long periodicWakeupInterval;

    private string periodicWakeupMessage;

    private bool collectStatistics = false;

    public const int DEFAULT_STATISTICS_REPORTING_INTERVAL = 100;

    /// <summary>
    /// Takes since the last statistics report; in batch mode one takeAll counts as one.
    /// </summary>
    private int messageCount;

    protected internal abstract void messageReceived(object obj);

    /// <summary>
    /// Messages sent after shutdown, or after run has ended, are only logged at debug level and
    /// then discarded. An interrupt during put is also swallowed, so that message is lost and no
    /// error reaches the caller.
    /// </summary>
    public void sendMessage(object obj)
    {
      lock (queue)
      {
        if (running)
        {
          try
          {
            if (debugTrace.isEnabled())
            {
              debugTrace.println(new StringBuffer().append(this).append(": queuing ").append(Object.instancehelper_getClass(obj).getName()).toString());
            }

            queue.put(obj);
          }
          catch (InterruptedException localInterruptedException)
          {
            if (debugTrace.isEnabled())
            {
              debugTrace.println(new StringBuffer().append(this).append(": interrupted before putting message ").append(obj).append(localInterruptedException).toString());
            }
          }
        }
        else
        {
          if (debugTrace.isEnabled())
          {
            debugTrace.println(new StringBuffer().append(this).append(": skipping message ").append(obj).append(" because thread is shutdown").toString());
          }
        }
      }
    }

    /// <summary>
    /// A thread cannot join itself. When shutdown runs on the message thread, for example from
    /// inside messageReceived, it returns without waiting and calls shutdownCompletePending. From
    /// any other thread it waits for run to end and then calls shutdownComplete.
    /// </summary>
    public void shutdown()
    {
      if (shutdownToken.take())
      {
        if (debugTrace.isEnabled())
        {
          debugTrace.println(new StringBuffer().append(this).append(": shutting down").toString());
        }

        lock (queue)
        {
          running = false;

          // The interrupt wakes a blocked take so the loop sees the cleared flag. Doing it inside
          // the lock keeps a concurrent sendMessage from adding a message in between.
          interrupt();
        }

        if (!Object.instancehelper_equals(this, Thread.currentThread()))
        {
          if (debugTrace.isEnabled())
          {
            debugTrace.println(new StringBuffer().append(this).append(": waiting for exit").toString());
          }
          try
          {
            join();
          }
          catch (InterruptedException localInterruptedException)
          {
            if (debugTrace.isEnabled()) {
              debugTrace.println(new StringBuffer().append(this).append(": waiting for exit: interrupted ").append((object)localInterruptedException).toString());
            }
          }
          shutdownComplete();
        }
        else
        {
          shutdownCompletePending();
        }

        if (debugTrace.isEnabled())
        {
          debugTrace.println(new StringBuffer().append(this).append(": finished shutting down").toString());
        }
      }
    }

    public sealed override string toString()
    {
      return threadName;
    }

    /// <summary>
    /// In batch mode obj must be an object[]. Each element is dispatched on its own, so a failing
    /// message is logged with its stack trace and the rest of the batch still runs.
    /// </summary>
    private void processMessages(object obj)
    {
      if (batchMessages)
      {
        object[] array = (object[])obj;

        for (int i = 0; i < array.Length; i++)
        {
          System.Exception localException = dispatchMessage(array[i]);

          if (localException == null)
            continue;

          // The stack trace is written into a byte buffer so it can go out in one errorTrace line
          // together with the exception.
          ByteArrayOutputStream baos = new ByteArrayOutputStream();
          PrintWriter pwriter = new PrintWriter(baos);
          Throwable.instancehelper_printStackTrace(localException, pwriter);
          pwriter.close();
          errorTrace.println(new StringBuffer().append(this).append(".run: caught: ").append(localException).append("\n").append(String.newhelper(baos.toByteArray())).toString());
        }
      }
      else
      {
        System.Exception localException = dispatchMessage(obj);

        if (localException == null)
          return;

        ByteArrayOutputStream baos = new ByteArrayOutputStream();
        PrintWriter pwriter = new PrintWriter(baos);
        Throwable.instancehelper_printStackTrace(localException, pwriter);
        pwriter.close();
        errorTrace.println(new StringBuffer().append(this).append(".run: caught: ").append(localException).append("\n").append(String.newhelper(baos.toByteArray())).toString());
      }
    }

    public void setBatchMessages(bool b)
    {
      int value = b ? 1 : 0;
      batchMessages = (value != 0);
    }

    protected internal void shutdownComplete()
    {
    }

    protected internal void shutdownCompletePending()
    {
    }

    protected internal virtual void uninitialize()
    {
    }

    /// <summary>
    /// Returns the caught exception, or null on success. With catchExceptions off, an exception
    /// escapes run through its finally blocks, so uninitialize is called and the thread ends.
    /// </summary>
    private System.Exception dispatchMessage(object obj)
    {
      if (catchExceptions)
      {
        try
        {
          messageReceived(obj);
        }
        catch (System.Exception ex)
        {
          ThrowableHandler.check(toString(), ex, errorTrace);

          return ex;
        }
      }
      else
      {
        messageReceived(obj);
      }

      return null;
    }

    /// <summary>
    /// Starts with running and catchExceptions on, batching, periodic wakeup and statistics off,
    /// and a reporting interval of 100. The thread name comes from str by way of toString. t2 is
    /// queried here for debug output, so it must not be null.
    /// </summary>
    public MessageThread(string str, Trace t1, Trace t2)
    {
      this.running = true;
      this.catchExceptions = true;
      this.batchMessages = false;
      this.periodicWakeupEnabled = false;
      this.periodicWakeupInterval = 0L;
      this.collectStatistics = false;
      this.statisticsReportingInterval = MessageThread.DEFAULT_STATISTICS_REPORTING_INTERVAL;
      this.messageCount = 0;

      this.threadName = str;
      base.setName(this.toString());

      this.errorTrace = t1;
      this.debugTrace = t2;

      this.queue = new BlockingQueue(t2);

      if (t2.isEnabled())
      {
        t2.println(new StringBuffer().append((object)this).append(": created").toString());
      }
    }

    public void setPeriodicWakeupEnabled(bool b)
    {
      int value = b ? 1 : 0;
      this.periodicWakeupEnabled = (value != 0);
    }

    public bool getPeriodicWakeupEnabled()
    {
      return periodicWakeupEnabled;
    }

    public void setPeriodicWakeupInterval(long l)
    {
      periodicWakeupInterval = l;
      // The timeout log text is fixed here with the interval in it; run prints it each time a
      // timed take returns nothing.
      periodicWakeupMessage = new StringBuffer().append(this).append(": no message within ").append(l).append("ms").toString();
    }

    public long getPeriodicWakeupInterval()
    {
      return periodicWakeupInterval;
    }

    public void setCatchExceptions(bool b)
    {
      int value = b ? 1 : 0;
      catchExceptions = (value != 0);
    }

    public bool getCatchExceptions()
    {
      return catchExceptions;
    }

    public void setCollectStatistics(bool b)
    {
      int value = b ? 1 : 0;
      this.collectStatistics = (value != 0);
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

    /// <summary>
    /// Called once at the start of run. Returning false skips the message loop and uninitialize,
    /// and the thread just exits.
    /// </summary>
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

    protected internal virtual void statisticsGathered(int i)
    {
      
    }

    private int statisticsReportingInterval;

    public sealed override void run()
    {
      try
      {
        if (debugTrace.isEnabled())
        {
          debugTrace.println(new StringBuffer().append((object)this).append(" starting up...").toString());
        }

        if (initialize())
        {
          try
          {
            while (isRunning())
            {
              object obj;

              try
              {
                // A timed take that returns null is a timeout: the wakeup text is logged and the
                // wait repeats until a message arrives or running is cleared. A null still left
                // after shutdown reaches continue, which tests isRunning again and leaves the
                // loop.
                if (periodicWakeupEnabled)
                {
                  do
                  {
                    if (getBatchMessages())
                    {
                      obj = queue.takeAll(periodicWakeupInterval);
                    }
                    else
                    {
                      obj = queue.take(periodicWakeupInterval);
                    }
                    if (obj == null)
                    {
                      debugTrace.println(periodicWakeupMessage);
                    }
                  }
                  while (obj == null && isRunning());

                  if (obj == null)
                  {
                    continue;
                  }
                }
                else
                {
                  if (batchMessages)
                  {
                    obj = queue.takeAll();
                  }
                  else
                  {
                    obj = queue.take();
                  }
                }

                // With the default interval of 100, the 100th take reports the queue's maximum
                // length to statisticsGathered, and then the count and the queue statistics start
                // over. An interval of zero or less never equals the count, so no report is made.
                if (collectStatistics)
                {
                  messageCount = messageCount + 1;
                  if (messageCount == statisticsReportingInterval)
                  {
                    statisticsGathered(queue.getMaxLength());
                    messageCount = 0;
                    queue.resetStatistics();
                  }
                }
              }
              catch (InterruptedException localInterruptedException)
              {
                // shutdown interrupts this thread; continue tests isRunning again, so the loop
                // ends once the flag is cleared.
                if (debugTrace.isEnabled())
                {
                  debugTrace.println(new StringBuffer().append(this).append(": interrupted ").append((object)localInterruptedException).toString());
                }
                continue;
              }
              catch (System.Exception localException)
              {
                // Any other failure while waiting ends the loop; messages still queued are handed
                // on below.
                ThrowableHandler.check(toString(), localException, errorTrace);

                errorTrace.println(new StringBuffer().append(this).append(": caught ").append((object)localException).toString());
                break;
              }

              processMessages(obj);
            }

            try
            {
              // Batch mode makes processMessages treat the peekAll result as an array, so messages
              // still queued at shutdown are dispatched rather than dropped.
              this.setBatchMessages(true);

              object[] obj2 = queue.peekAll();
              if (obj2 != null)
              {
                processMessages(obj2);
              }
            }
            catch (System.Exception exception)
            {
              ThrowableHandler.check(new StringBuffer().append(toString()).append(": while processing final messages ").toString(), exception, errorTrace);

              errorTrace.println(new StringBuffer().append(this).append(": while processing final messages, caught ").append((object)exception).toString());
            }
          }
          finally
          {
            // Runs whenever initialize succeeded, even if message handling threw.
            this.uninitialize();
          }
        }
      }
      finally
      {
        // Cleared here as well, so isRunning is false after any exit, including one caused by an
        // exception, and later sendMessage calls are dropped.
        this.running = false;
      }

      if (debugTrace.isEnabled())
      {
        debugTrace.println(new StringBuffer().append(this).append(": exiting").toString());
      }
    }

  }
}
