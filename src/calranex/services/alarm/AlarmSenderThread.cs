using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.services.alarm
{
	/// <summary>
	/// DefaultAlarmWriter's sender: waits until trySend says alarms are queued, then takes them
	/// one by one, connects if not connected and writes each alarm's text to the socket. An
	/// alarm that finds no connection is dropped; the failed connect is traced by the writer.
	/// </summary>
	[SourceFile("CTQF")]
	internal sealed class AlarmSenderThread : java.lang.Thread
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DefaultAlarmWriter writer;

		private volatile bool running;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AlarmSenderThread(DefaultAlarmWriter writer)
			: base("DefaultAlarmWriter")
		{
			this.writer = writer;
			this.running = true;
		}

		// Called by the writer after each put.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void trySend()
		{
			lock (this)
			{
				java.lang.Object.instancehelper_notifyAll(this);
			}
		}

		// The shutdown: ends the loop and waits for the thread, so no write is under way when the
		// writer closes its socket. Alarms still queued are not sent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void I()
		{
			this.running = false;
			this.interrupt();
			try
			{
				this.join();
			}
			catch (java.lang.InterruptedException)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			com.calranex.cti.util.NonResizingBlockingQueue queue = DefaultAlarmWriter.D(this.writer);
			while (this.running)
			{
				try
				{
					lock (this)
					{
						while (this.running && queue.isEmpty())
						{
							java.lang.Object.instancehelper_wait(this);
						}
					}
					while (this.running && !queue.isEmpty())
					{
						string str = (string)queue.take();
						if (!DefaultAlarmWriter.Z(this.writer))
						{
							DefaultAlarmWriter.C(this.writer);
						}
						if (DefaultAlarmWriter.Z(this.writer))
						{
							try
							{
								java.io.OutputStream outputStream = DefaultAlarmWriter.F(this.writer);
								outputStream.write(java.lang.String.instancehelper_getBytes(str));
								outputStream.flush();
								DefaultAlarmWriter.I(this.writer, DefaultAlarmWriter.I(this.writer), new java.lang.StringBuffer().append(this.writer).append(" sent alarm ").append(str).toString());
							}
							catch (java.io.IOException ex)
							{
								// The next alarm connects anew.
								DefaultAlarmWriter.I(this.writer, false);
								DefaultAlarmWriter.I(this.writer, DefaultAlarmWriter.J(this.writer), new java.lang.StringBuffer().append(this.writer).append(" alarm not sent ").append(ex).toString());
							}
						}
					}
				}
				catch (java.lang.InterruptedException)
				{
				}
			}
		}
	}
}
