// Stand-in for java.io of the Java class library: the byte streams, print streams, File and the
// I/O exceptions that the code calls, over System.IO.
using System.Runtime.Serialization;
using System.Text;

namespace java.io
{
	public interface Serializable
	{
		public interface __Interface { }
	}

	public interface FilenameFilter
	{
		bool accept(File dir, string name);
	}

	public class IOException : lang.Exception
	{
		public IOException() { }
		public IOException(string message) : base(message) { }
		public IOException(string message, global::System.Exception cause) : base(message, cause) { }
		public IOException(global::System.Exception cause) : base(cause) { }
		protected IOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}

	public class EOFException : IOException
	{
		public EOFException() { }
		public EOFException(string message) : base(message) { }
	}

	public abstract class InputStream : lang.Object
	{
		/// <summary>The next byte, 0 to 255, or -1 at the end of the stream.</summary>
		public abstract int read();

		public virtual int read(byte[] b) => read(b, 0, b.Length);

		public virtual int read(byte[] b, int off, int len)
		{
			if (len == 0) return 0;
			int c = read();
			if (c < 0) return -1;
			b[off] = (byte)c;
			int i = 1;
			// Unlike Java, whose default keeps calling read() until len bytes are read or the
			// stream ends, this loop also stops once available() is 0. A subclass that overrides
			// only read() therefore gets back one byte per call.
			for (; i < len && available() > 0; i++)
			{
				c = read();
				if (c < 0) break;
				b[off + i] = (byte)c;
			}
			return i;
		}

		public virtual int available() => 0;

		public virtual void close() { }
	}

	public abstract class OutputStream : lang.Object
	{
		public abstract void write(int b);

		public virtual void write(byte[] b) => write(b, 0, b.Length);

		public virtual void write(byte[] b, int off, int len)
		{
			for (int i = 0; i < len; i++) write(b[off + i]);
		}

		public virtual void flush() { }

		public virtual void close() { }
	}

	/// <summary>A java.io stream over a .NET stream; .NET I/O errors become java.io.IOException.</summary>
	public class NativeInputStream : InputStream
	{
		private readonly global::System.IO.Stream stream;

		public NativeInputStream(global::System.IO.Stream stream) { this.stream = stream; }

		public override int read()
		{
			try { return stream.ReadByte(); }
			catch (global::System.Exception e) { throw Wrap(e); }
		}

		public override int read(byte[] b, int off, int len)
		{
			if (len == 0) return 0;
			try
			{
				int n = stream.Read(b, off, len);
				return n == 0 ? -1 : n;
			}
			catch (global::System.Exception e) { throw Wrap(e); }
		}

		public override void close() => stream.Dispose();

		internal static global::System.Exception Wrap(global::System.Exception e) =>
			e is lang.Throwable ? e : e is global::System.IO.IOException || e is global::System.Net.Sockets.SocketException || e is global::System.ObjectDisposedException
				? new IOException(e.Message, e) : e;
	}

	public class NativeOutputStream : OutputStream
	{
		private readonly global::System.IO.Stream stream;

		public NativeOutputStream(global::System.IO.Stream stream) { this.stream = stream; }

		public override void write(int b)
		{
			try { stream.WriteByte((byte)b); }
			catch (global::System.Exception e) { throw NativeInputStream.Wrap(e); }
		}

		public override void write(byte[] b, int off, int len)
		{
			try { stream.Write(b, off, len); }
			catch (global::System.Exception e) { throw NativeInputStream.Wrap(e); }
		}

		public override void flush()
		{
			try { stream.Flush(); }
			catch (global::System.Exception e) { throw NativeInputStream.Wrap(e); }
		}

		public override void close() => stream.Dispose();
	}

	public class FileInputStream : NativeInputStream
	{
		/// <summary>Java locks no file: a stream left open doesn't keep others from reading or writing it.</summary>
		internal const global::System.IO.FileShare JavaShare = global::System.IO.FileShare.ReadWrite | global::System.IO.FileShare.Delete;

		public FileInputStream(string name) : base(Open(name)) { }
		public FileInputStream(File file) : this(file.getPath()) { }

		private static global::System.IO.Stream Open(string name)
		{
			try { return new global::System.IO.FileStream(name, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, JavaShare); }
			catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
	}

	public class FileOutputStream : NativeOutputStream
	{
		public FileOutputStream(string name) : base(Open(name)) { }

		private static global::System.IO.Stream Open(string name)
		{
			try { return new global::System.IO.FileStream(name, global::System.IO.FileMode.Create, global::System.IO.FileAccess.Write, FileInputStream.JavaShare); }
			catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
	}

	public class ByteArrayInputStream : InputStream
	{
		private readonly byte[] buf;
		private int pos;
		private readonly int count;

		public ByteArrayInputStream(byte[] buf) : this(buf, 0, buf.Length) { }
		public ByteArrayInputStream(byte[] buf, int offset, int length)
		{
			this.buf = buf;
			pos = offset;
			count = global::System.Math.Min(offset + length, buf.Length);
		}

		public override int read() => pos < count ? buf[pos++] : -1;

		public override int read(byte[] b, int off, int len)
		{
			if (pos >= count) return len == 0 ? 0 : -1;
			int n = global::System.Math.Min(len, count - pos);
			global::System.Array.Copy(buf, pos, b, off, n);
			pos += n;
			return n;
		}

		public override int available() => count - pos;
	}

	public class ByteArrayOutputStream : OutputStream
	{
		private readonly global::System.IO.MemoryStream buf = new global::System.IO.MemoryStream();

		public ByteArrayOutputStream() { }

		public override void write(int b) { lock (buf) buf.WriteByte((byte)b); }
		public override void write(byte[] b, int off, int len) { lock (buf) buf.Write(b, off, len); }
		public byte[] toByteArray() { lock (buf) return buf.ToArray(); }
		/// <summary>
		/// Java decodes with the platform default charset; this stub always uses UTF-8.
		/// </summary>
		public override string toString() => Encoding.UTF8.GetString(toByteArray());
	}

	public class FilterInputStream : InputStream
	{
		protected internal InputStream @in;

		protected FilterInputStream(InputStream @in) { this.@in = @in; }

		public override int read() => @in.read();
		public override int read(byte[] b, int off, int len) => @in.read(b, off, len);
		public override int available() => @in.available();
		public override void close() => @in.close();
	}

	public class DataInputStream : FilterInputStream
	{
		public DataInputStream(InputStream @in) : base(@in) { }

		public void readFully(byte[] b) => readFully(b, 0, b.Length);

		public void readFully(byte[] b, int off, int len)
		{
			while (len > 0)
			{
				int n = read(b, off, len);
				if (n < 0) throw new EOFException();
				off += n;
				len -= n;
			}
		}
	}

	public class FilterOutputStream : OutputStream
	{
		protected internal OutputStream @out;

		public FilterOutputStream(OutputStream @out) { this.@out = @out; }

		public override void write(int b) => @out.write(b);
		public override void write(byte[] b, int off, int len) => @out.write(b, off, len);
		public override void flush() => @out.flush();

		public override void close()
		{
			try { flush(); } catch (IOException) { }
			@out.close();
		}
	}

	public class BufferedOutputStream : FilterOutputStream
	{
		private readonly global::System.IO.MemoryStream buf = new global::System.IO.MemoryStream();

		public BufferedOutputStream(OutputStream @out) : base(@out) { }

		public override void write(int b)
		{
			lock (buf)
			{
				buf.WriteByte((byte)b);
				if (buf.Length >= 8192) flushBuffer();
			}
		}

		public override void write(byte[] b, int off, int len)
		{
			lock (buf)
			{
				buf.Write(b, off, len);
				if (buf.Length >= 8192) flushBuffer();
			}
		}

		private void flushBuffer()
		{
			if (buf.Length > 0) @out.write(buf.GetBuffer(), 0, (int)buf.Length);
			buf.SetLength(0);
		}

		public override void flush()
		{
			lock (buf) flushBuffer();
			@out.flush();
		}
	}

	/// <summary>System.out and System.err: the text goes to Console.Out or Console.Error as they
	/// stand at the time of writing.</summary>
	public sealed class ConsoleOutputStream : OutputStream
	{
		private readonly bool error;

		public ConsoleOutputStream(bool error) { this.error = error; }

		internal global::System.IO.TextWriter Writer => error ? global::System.Console.Error : global::System.Console.Out;

		/// <summary>
		/// Each byte becomes one char, so a multi-byte UTF-8 sequence written byte by byte shows up
		/// as several wrong characters, whereas Java passes the raw bytes on.
		/// </summary>
		public override void write(int b) => Writer.Write((char)b);
		/// <summary>
		/// Each call is decoded on its own, so a character split across two calls is not joined
		/// back together.
		/// </summary>
		public override void write(byte[] b, int off, int len) => Writer.Write(Encoding.UTF8.GetString(b, off, len));
		public override void flush() => Writer.Flush();
	}

	public class PrintStream : FilterOutputStream
	{
		private readonly bool autoFlush;

		public PrintStream(OutputStream @out) : this(@out, false) { }
		public PrintStream(OutputStream @out, bool autoFlush) : base(@out) { this.autoFlush = autoFlush; }

		private void Write(string s)
		{
			try
			{
				lock (this)
				{
					if (@out is ConsoleOutputStream console)
					{
						console.Writer.Write(s);
					}
					else
					{
						byte[] bytes = Encoding.UTF8.GetBytes(s);
						@out.write(bytes, 0, bytes.Length);
						if (autoFlush) @out.flush();
					}
				}
			}
			catch (IOException) { }
		}

		/// <summary>
		/// The line always ends in "\n", while Java's println uses the platform line separator,
		/// which is "\r\n" on Windows.
		/// </summary>
		public void println(string s) => Write((s ?? "null") + "\n");
		public void println(object obj) => Write(lang.String.valueOf(obj) + "\n");

		public override void flush()
		{
			try { base.flush(); } catch (IOException) { }
		}

		public override void close()
		{
			try { base.close(); } catch (IOException) { }
		}
	}

	/// <summary>Java's PrintWriter over a byte stream: text is encoded as UTF-8, I/O errors are
	/// swallowed, and autoFlush flushes after each println.</summary>
	public class PrintWriter : lang.Object
	{
		private readonly OutputStream @out;
		private readonly bool autoFlush;

		public PrintWriter(OutputStream @out) : this(@out, false) { }
		public PrintWriter(OutputStream @out, bool autoFlush)
		{
			this.@out = @out;
			this.autoFlush = autoFlush;
		}

		private void Write(string s, bool line)
		{
			try
			{
				lock (this)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(line ? s + "\n" : s);
					@out.write(bytes, 0, bytes.Length);
					if (line && autoFlush) @out.flush();
				}
			}
			catch (IOException) { }
		}

		public void print(string s) => Write(s ?? "null", false);
		public void println(string s) => Write(s ?? "null", true);

		public void flush()
		{
			try { @out.flush(); } catch (IOException) { }
		}

		public void close()
		{
			try
			{
				@out.flush();
				@out.close();
			}
			catch (IOException) { }
		}
	}

	public class File : lang.Object
	{
		private readonly string path;

		/// <summary>
		/// The path is kept exactly as given, while Java normalizes it, for example by dropping a
		/// trailing separator.
		/// </summary>
		public File(string pathname) { path = pathname ?? throw new lang.NullPointerException(); }
		/// <summary>
		/// Java throws NullPointerException for a null child and joins with the platform separator;
		/// here a null child gives the parent plus "/".
		/// </summary>
		public File(string parent, string child) { path = parent == null ? child : parent + "/" + child; }
		public File(File parent, string child) : this(parent?.path, child) { }

		public string getPath() => path;
		public bool exists() => global::System.IO.File.Exists(path) || global::System.IO.Directory.Exists(path);
		public bool isDirectory() => global::System.IO.Directory.Exists(path);

		public bool canWrite()
		{
			if (!exists()) return false;
			if (isDirectory()) return (new global::System.IO.DirectoryInfo(path).Attributes & global::System.IO.FileAttributes.ReadOnly) == 0;
			return !new global::System.IO.FileInfo(path).IsReadOnly;
		}

		public bool mkdir()
		{
			if (exists()) return false;
			string parent = global::System.IO.Path.GetDirectoryName(global::System.IO.Path.GetFullPath(path));
			if (parent != null && !global::System.IO.Directory.Exists(parent)) return false;
			try { global::System.IO.Directory.CreateDirectory(path); return true; }
			catch (global::System.Exception) { return false; }
		}

		public bool mkdirs()
		{
			if (exists()) return false;
			try { global::System.IO.Directory.CreateDirectory(path); return true; }
			catch (global::System.Exception) { return false; }
		}

		public bool delete()
		{
			try
			{
				if (global::System.IO.File.Exists(path)) global::System.IO.File.Delete(path);
				else if (global::System.IO.Directory.Exists(path)) global::System.IO.Directory.Delete(path);
				else return false;
				return true;
			}
			catch (global::System.Exception) { return false; }
		}

		public string[] list() => list(null);

		public string[] list(FilenameFilter filter)
		{
			if (!isDirectory()) return null;
			var names = new global::System.Collections.Generic.List<string>();
			foreach (string entry in global::System.IO.Directory.GetFileSystemEntries(path))
			{
				string name = global::System.IO.Path.GetFileName(entry);
				if (filter == null || filter.accept(this, name)) names.Add(name);
			}
			return names.ToArray();
		}

		/// <summary>
		/// On Windows the full path keeps its backslashes and has no leading "/", so the URL
		/// differs from Java's "file:/C:/..." form.
		/// </summary>
		public net.URL toURL() => new net.URL("file:" + global::System.IO.Path.GetFullPath(path) + (isDirectory() ? "/" : ""));

		public override string toString() => path;
		public override bool equals(object obj) => obj is File f && f.path == path;
		public override int hashCode() => lang.String.instancehelper_hashCode(path) ^ 1234321;
	}
}
