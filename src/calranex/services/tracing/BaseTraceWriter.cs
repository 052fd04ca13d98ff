/*
 * Passes a trace line to the subclass's doPrintln only while the writer is enabled and the line's
 * level is in traceLevels. println, flush and close are synchronized on the writer, so calls
 * through them don't overlap for one instance. isTraced, setEnabled and setTraceLevels take no
 * lock.
 */
using System.Runtime.CompilerServices;

namespace com.calranex.services.tracing
{
	/// <summary>
	/// The common part of the trace writers: a writer made at level L prints the lines of
	/// levels 0 to L (0 the most severe) while it is enabled; setTraceLevels names the levels
	/// one by one instead.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.services.tracing.TraceWriter" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class BaseTraceWriter : java.lang.Object, TraceWriter
	{
		private readonly string name;

		private readonly string description;

		private bool enabled;

		private int[] traceLevels;

		protected internal abstract void doPrintln(string str, int i);

		protected internal virtual void doFlush()
		{
		}

		protected internal abstract void doClose();

		public BaseTraceWriter(int level, string name, string description)
		{
			this.name = name;
			this.description = description;
			enabled = true;
			// Level 3 gives {0, 1, 2, 3}. A negative level gives an empty array, so no line is
			// printed.
			int[] levels = new int[level < 0 ? 0 : level + 1];
			for (int i = 0; i < levels.Length; i++)
			{
				levels[i] = i;
			}
			traceLevels = levels;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void println(string str, int i)
		{
			if (enabled && isTraced(i))
			{
				doPrintln(str, i);
			}
		}

		private bool isTraced(int level)
		{
			int[] levels = traceLevels;
			for (int i = 0; i < levels.Length; i++)
			{
				if (levels[i] == level)
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void flush()
		{
			doFlush();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void close()
		{
			doClose();
		}

		public virtual bool getEnabled()
		{
			return enabled;
		}

		public virtual void setEnabled(bool b)
		{
			enabled = b;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getDescription()
		{
			return description;
		}

		public virtual void setTraceLevels(int[] iarr)
		{
			// A null array becomes empty, which stops every level. The array is stored as passed,
			// not copied, and getTraceLevels returns that same array.
			traceLevels = iarr ?? new int[0];
		}

		public virtual int[] getTraceLevels()
		{
			return traceLevels;
		}
	}
}
