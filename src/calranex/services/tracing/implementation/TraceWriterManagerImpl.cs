/*
 * Fans trace output out to a list of TraceWriter objects while itself acting as a single
 * TraceWriter, so a caller writes once and every registered writer receives the line. The list
 * lives in one array field. addTraceWriter and removeTraceWriter copy that array into an
 * ArrayList, change the list, and store a newly built array, while setTraceWriters replaces the
 * array outright. println, flush and close are synchronized on the instance and walk the current
 * array in order.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using com.calranex.cti.util;
using com.calranex.services.tracing;

namespace com.calranex.services.tracing.implementation {
	[Implements(new string[] { "com.calranex.services.tracing.TraceWriterManager" })]
	[SourceFile("CTQF")]
	public class TraceWriterManagerImpl : java.lang.Object, TraceWriterManager, TraceWriter {
		// Starts as an empty array rather than null, so the loops below do nothing until writers
		// are added. It can become null only through setTraceWriters, which every loop here checks
		// for.
		private TraceWriter[] traceWriters;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceWriterManagerImpl() {
			traceWriters = new TraceWriter[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList toVector(TraceWriter[] writers) {
			ArrayList vector = new ArrayList();
			if (writers != null) {
				int index = 0;
				while (true) {
					if (index >= writers.Length) {
						break;
					}
					vector.addElement(writers[index]);
					index++;
				}
			}
			return vector;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TraceWriter[] toArray(ArrayList vector) {
			int count = vector.size();
			TraceWriter[] writers = new TraceWriter[count];
			vector.copyInto(writers);
			return writers;
		}

		// Stores the caller's array reference itself, so later changes the caller makes to its
		// elements show up here.
		public virtual void setTraceWriters(TraceWriter[] twarr) {
			traceWriters = twarr;
		}

		public virtual TraceWriter[] getTraceWriters() {
			return traceWriters;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addTraceWriter(TraceWriter tw) {
			ArrayList vector = toVector(traceWriters);
			vector.addElement(tw);
			traceWriters = toArray(vector);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeTraceWriter(TraceWriter tw) {
			ArrayList vector = toVector(traceWriters);
			vector.removeElement(tw);
			traceWriters = toArray(vector);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void println(string str, int i) {
			if (traceWriters != null) {
				int index = 0;
				while (true) {
					if (index >= traceWriters.Length) {
						break;
					}
					// Each writer is flushed right after it gets the line, before the next writer
					// is handed the same line.
					traceWriters[index].println(str, i);
					traceWriters[index].flush();
					index++;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void flush() {
			if (traceWriters != null) {
				int index = 0;
				while (true) {
					if (index >= traceWriters.Length) {
						break;
					}
					traceWriters[index].flush();
					index++;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void close() {
			if (traceWriters != null) {
				int index = 0;
				while (true) {
					if (index >= traceWriters.Length) {
						break;
					}
					traceWriters[index].close();
					index++;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getEnabled() {
			// Every writer is queried even after one reports enabled. The result is true if at
			// least one does, and false for an empty or null list.
			int enabled = 0;
			if (traceWriters != null) {
				int index = 0;
				while (true) {
					if (index >= traceWriters.Length) {
						break;
					}
					if (traceWriters[index].getEnabled()) {
						enabled = 1;
					}
					index++;
				}
			}
			return enabled != 0;
		}

		public virtual string getName() {
			return "com.calranex.services.tracing.implementation.TraceWriterManagerImpl";
		}

		public virtual string getDescription() {
			return "TraceWriterManager that holds a list of TraceWriters";
		}

		// This manager keeps no levels: setting them has no effect and getTraceLevels always
		// returns null.
		public virtual void setTraceLevels(int[] iarr) {
		}

		public virtual int[] getTraceLevels() {
			return null;
		}
	}
}
