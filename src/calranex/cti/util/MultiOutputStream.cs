/*
 * Copies every byte written, and each flush and close, to a set of registered output streams, so
 * one write reaches all of them. Streams join and leave through addOutputStream and
 * removeOutputStream. The write, flush and close methods each lock the collection and walk it in
 * order, calling the same operation on each member. An IOException from one member is caught and
 * dropped, so the rest still get the call and the caller does not see it. Close finishes by
 * clearing the collection.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.cti.util {
    public class MultiOutputStream : java.io.OutputStream {

        /// <summary>
        /// Target streams in the order they were added. This object is also the lock taken by
        /// close, flush and every write overload, so those calls do not interleave on one instance.
        /// </summary>
        private readonly ArrayList outputStreams;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiOutputStream() {
            outputStreams = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addOutputStream(java.io.OutputStream os) {
            // No null check is made here. Of the forwarding methods, only close skips null
            // entries.
            outputStreams.addElement(os);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeOutputStream(java.io.OutputStream os) {
            outputStreams.removeElement(os);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public java.util.Enumeration streams() {
            // The enumeration comes straight from the collection without taking the lock.
            return outputStreams.elements();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"
        })]
        public sealed override void close() {
            // Holding the lock while closing keeps a concurrent write or flush from reaching a
            // stream that is half closed.
            lock (outputStreams) {
                try {
                    // Members are closed in the order they were added.
                    for (Iterator iterator = outputStreams.elements(); iterator.isValid(); iterator.advance()) {
                        java.io.OutputStream outputStream = (java.io.OutputStream)iterator.get();
                        try {
                            if (outputStream != null) {
                                outputStream.close();
                            }
                        } catch (java.io.IOException) {
                            // a failing stream must not keep the others from being closed
                        }
                    }
                } finally {
                    // Because this sits in finally, it also runs when something other than an
                    // IOException escapes a member's close. The collection is cleared even then.
                    if (outputStreams != null) {
                        outputStreams.removeAllElements();
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"
        })]
        public sealed override void flush() {
            lock (outputStreams) {
                // Each member is flushed in turn. One member failing does not stop the flush of
                // the ones after it.
                for (Iterator iterator = outputStreams.elements(); iterator.isValid(); iterator.advance()) {
                    java.io.OutputStream outputStream = (java.io.OutputStream)iterator.get();
                    try {
                        outputStream.flush();
                    } catch (java.io.IOException) {
                        // a failing stream must not keep the others from being flushed
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"
        })]
        public sealed override void write(int i) {
            lock (outputStreams) {
                for (Iterator iterator = outputStreams.elements(); iterator.isValid(); iterator.advance()) {
                    java.io.OutputStream outputStream = (java.io.OutputStream)iterator.get();
                    try {
                        // The int is forwarded unchanged, and each member keeps only its low byte.
                        // For example, 0x141 arrives at every stream as 0x41.
                        outputStream.write(i);
                    } catch (java.io.IOException) {
                        // a failing stream must not keep the others from being written
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"
        })]
        public sealed override void write(byte[] barr) {
            lock (outputStreams) {
                for (Iterator iterator = outputStreams.elements(); iterator.isValid(); iterator.advance()) {
                    java.io.OutputStream outputStream = (java.io.OutputStream)iterator.get();
                    try {
                        // Every member receives the whole array.
                        outputStream.write(barr);
                    } catch (java.io.IOException) {
                        // a failing stream must not keep the others from being written
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "java.io.IOException"
        })]
        public sealed override void write(byte[] barr, int i1, int i2) {
            lock (outputStreams) {
                for (Iterator iterator = outputStreams.elements(); iterator.isValid(); iterator.advance()) {
                    java.io.OutputStream outputStream = (java.io.OutputStream)iterator.get();
                    try {
                        // i1 is the start offset and i2 the count, so (barr, 2, 3) sends barr[2],
                        // barr[3] and barr[4] to each stream.
                        outputStream.write(barr, i1, i2);
                    } catch (java.io.IOException) {
                        // a failing stream must not keep the others from being written
                    }
                }
            }
        }
    }
}
