// Stand-in for java.lang.Object and java.lang.Class of the Java class library, in the IKVM shape
// (static instancehelper_ methods for receivers that are plain .NET objects). Unlike in IKVM,
// Object is a real class here: its toString/equals/hashCode drive ToString/Equals/GetHashCode.
using System.Runtime.CompilerServices;
using System.Threading;

namespace java.lang
{
	public class Object
	{
		public Object() { }

		public virtual string toString() => getClass().getName() + "@" + Integer.toHexString(hashCode());

		public virtual bool equals(object obj) => ReferenceEquals(this, obj);

		public virtual int hashCode() => RuntimeHelpers.GetHashCode(this);

		protected internal virtual object clone() => MemberwiseClone();

		protected internal virtual void finalize() { }

		public override string ToString() => toString();

		public override bool Equals(object obj) => equals(obj);

		public override int GetHashCode() => hashCode();

		public Class getClass() => Class.of(GetType());

		public void wait() => instancehelper_wait(this, 0L);

		public void wait(long timeout) => instancehelper_wait(this, timeout);

		public void notifyAll() => instancehelper_notifyAll(this);

		public static bool instancehelper_equals(object obj, object other)
		{
			if (obj == null) throw new NullPointerException();
			return obj.Equals(other);
		}

		public static int instancehelper_hashCode(object obj)
		{
			if (obj == null) throw new NullPointerException();
			return obj is string s ? String.instancehelper_hashCode(s) : obj.GetHashCode();
		}

		public static string instancehelper_toString(object obj)
		{
			if (obj == null) throw new NullPointerException();
			return String.valueOf(obj);
		}

		public static Class instancehelper_getClass(object obj)
		{
			if (obj == null) throw new NullPointerException();
			return Class.of(obj.GetType());
		}

		public static void instancehelper_wait(object obj) => instancehelper_wait(obj, 0L);

		/// <summary>Java's wait: 0 waits until notified; an interrupt raises InterruptedException.</summary>
		public static void instancehelper_wait(object obj, long timeout)
		{
			if (timeout < 0) throw new IllegalArgumentException("timeout value is negative");
			if (!Monitor.IsEntered(obj)) throw new IllegalMonitorStateException();
			Thread.currentThread().waitOn(obj, timeout);
		}

		public static void instancehelper_notifyAll(object obj)
		{
			if (!Monitor.IsEntered(obj)) throw new IllegalMonitorStateException();
			Monitor.PulseAll(obj);
		}
	}

	/// <summary>A Java class: a .NET type named by its Java name (namespace = package).</summary>
	public sealed class Class : Object
	{
		private static readonly global::System.Collections.Hashtable classes = new global::System.Collections.Hashtable();

		private readonly global::System.Type type;

		private Class(global::System.Type type) { this.type = type; }

		public static Class of(global::System.Type type)
		{
			lock (classes)
			{
				Class c = (Class)classes[type];
				if (c == null) classes[type] = c = new Class(type);
				return c;
			}
		}

		public string getName() => type.FullName.Replace('+', '$');

		public override string toString() => (type.IsInterface ? "interface " : "class ") + getName();

		public static Class forName(string name)
		{
			global::System.Type t = JavaLauncher.FindType(name);
			if (t == null) throw new ClassNotFoundException(name);
			return of(t);
		}

		public object newInstance()
		{
			try { return global::System.Activator.CreateInstance(type, true); }
			catch (global::System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			catch (global::System.MissingMethodException e) { throw new InstantiationException(e.Message); }
		}
	}

	/// <summary>
	/// The system class loader's resources. The class path is the application's directory (that of
	/// java.exe): "NAME.class" is the class NAME inside its assembly, as a jar:file: URL like a
	/// class in a jar; any other name is a file in that directory.
	/// </summary>
	public abstract class ClassLoader : Object
	{
		public static net.URL getSystemResource(string name)
		{
			if (name.EndsWith(".class"))
			{
				global::System.Type t = JavaLauncher.FindType(name.Substring(0, name.Length - 6).Replace('/', '.'));
				return t == null ? null : new net.URL("jar:file:" + t.Assembly.Location.Replace('\\', '/') + "!/" + name);
			}
			string path = global::System.IO.Path.Combine(global::System.AppDomain.CurrentDomain.BaseDirectory, name);
			return global::System.IO.File.Exists(path) ? new net.URL("file:" + path.Replace('\\', '/')) : null;
		}

		public static io.InputStream getSystemResourceAsStream(string name)
		{
			string path = global::System.IO.Path.Combine(global::System.AppDomain.CurrentDomain.BaseDirectory, name);
			return global::System.IO.File.Exists(path) ? new io.FileInputStream(path) : null;
		}
	}

	public interface Runnable
	{
		void run();
	}

	public interface Cloneable
	{
		public interface __Interface { }
	}

	public interface CharSequence
	{
		public static CharSequence Cast(object obj) => obj == null ? null : new StringCharSequence(obj.ToString());
	}

	internal sealed class StringCharSequence : Object, CharSequence
	{
		internal readonly string value;
		internal StringCharSequence(string value) { this.value = value; }
		public override string toString() => value;
	}
}
