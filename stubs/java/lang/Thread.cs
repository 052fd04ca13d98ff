// Stand-in for java.lang.Thread of the Java class library, over System.Threading.Thread. Java's
// interrupt is kept as a flag of its own: a thread blocked in wait, sleep or join wakes and
// throws InterruptedException; interrupted() reads and clears the flag.
using System.Threading;

namespace java.lang
{
	public class Thread : Object, Runnable
	{
		private static int threadNumber;

		[global::System.ThreadStatic]
		private static Thread current;

		private readonly Runnable target;

		private global::System.Threading.Thread thread;

		private string name;

		private bool daemon;

		private volatile bool alive;

		private volatile bool interruptFlag;

		private volatile object blockedOn;

		private readonly object sleepLock = new object();

		public Thread() : this(null, null) { }

		public Thread(string name) : this(null, name) { }

		public Thread(Runnable target, string name)
		{
			this.target = target;
			this.name = name ?? "Thread-" + Interlocked.Increment(ref threadNumber);
		}

		private Thread(global::System.Threading.Thread native)
		{
			thread = native;
			name = native.Name ?? (native.ManagedThreadId == 1 ? "main" : "Thread-" + Interlocked.Increment(ref threadNumber));
			alive = true;
		}

		/// <summary>The running thread; threads not started here get a wrapper of their own.</summary>
		public static Thread currentThread() => current ?? (current = new Thread(global::System.Threading.Thread.CurrentThread));

		public virtual void run() => target?.run();

		public void start()
		{
			if (thread != null) throw new IllegalThreadStateException();
			alive = true;
			thread = new global::System.Threading.Thread(Body) { IsBackground = daemon, Name = name };
			thread.Start();
		}

		private void Body()
		{
			current = this;
			try
			{
				run();
			}
			catch (global::System.Exception e) when (!(e is ThreadAbortException))
			{
				// As in Java, an uncaught exception ends only this thread. An abort is the runtime
				// ending the thread as the process exits.
				System.err.println("Exception in thread \"" + name + "\" " + String.valueOf(e));
			}
			finally
			{
				lock (this)
				{
					alive = false;
					Monitor.PulseAll(this);
				}
			}
		}

		public string getName() => name;

		public void setName(string name)
		{
			this.name = name;
			try { if (thread != null && thread.Name == null) thread.Name = name; } catch (global::System.InvalidOperationException) { }
		}

		public void setDaemon(bool on)
		{
			daemon = on;
			if (thread != null) thread.IsBackground = on;
		}

		public void setPriority(int priority) { }

		public bool isAlive() => alive;

		public void interrupt()
		{
			interruptFlag = true;
			object o = blockedOn;
			if (o != null)
			{
				lock (o) Monitor.PulseAll(o);
			}
		}

		public static bool interrupted()
		{
			Thread t = currentThread();
			bool was = t.interruptFlag;
			t.interruptFlag = false;
			return was;
		}

		/// <summary>Waits on o's monitor (held by the caller); ms 0 means no time limit.</summary>
		internal void waitOn(object o, long ms)
		{
			blockedOn = o;
			try
			{
				if (interrupted()) throw new InterruptedException();
				Monitor.Wait(o, ms == 0 ? Timeout.Infinite : (int)global::System.Math.Min(ms, int.MaxValue));
			}
			finally
			{
				blockedOn = null;
			}
			if (interrupted()) throw new InterruptedException();
		}

		public static void sleep(long millis)
		{
			Thread t = currentThread();
			long end = System.currentTimeMillis() + millis;
			lock (t.sleepLock)
			{
				for (long left = millis; left > 0; left = end - System.currentTimeMillis())
				{
					t.waitOn(t.sleepLock, left);
				}
			}
			if (interrupted()) throw new InterruptedException();
		}

		public void join() => join(0L);

		public void join(long millis)
		{
			long end = System.currentTimeMillis() + millis;
			lock (this)
			{
				while (alive && thread != null && thread != global::System.Threading.Thread.CurrentThread)
				{
					long left = millis == 0 ? 0 : end - System.currentTimeMillis();
					if (millis != 0 && left <= 0) break;
					currentThread().waitOn(this, left);
				}
			}
		}

		public override string toString() => "Thread[" + name + ",5,main]";

		/// <summary>An empty class-initialisation hook that translated code calls.</summary>
		public static void __n3f1040d18b54b1c2cd1e4b5e() { }
	}
}
