using System.Reflection;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.protocol
{
	/// <summary>
	/// A message between the client and the CTI server. Its wire form is written by
	/// MessageOutputStream and read by MessageInputStream: the public fields of the class, base
	/// class first and each class in declaration order. A message's ID is the Java hash code of
	/// its class name; loadClasses registers the ID of every message class of this package.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public abstract class Message : java.lang.Object
	{
		private static java.util.Hashtable classes;

		private static readonly java.util.Hashtable fieldLists = new java.util.Hashtable();

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public static void loadClasses()
		{
			if (classes != null)
			{
				return;
			}
			java.util.Hashtable table = new java.util.Hashtable();
			foreach (System.Type type in typeof(Message).Assembly.GetTypes())
			{
				if (type.IsSubclassOf(typeof(Message)) && !type.IsAbstract && type.Namespace == typeof(Message).Namespace)
				{
					table.put(new java.lang.Integer(getMessageID(type)), type);
				}
			}
			classes = table;
		}

		internal static int getMessageID(System.Type type)
		{
			return java.lang.String.instancehelper_hashCode(type.Name);
		}

		/// <summary>The message class registered for id, or null.</summary>
		internal static System.Type forMessageID(int id)
		{
			loadClasses();
			return (System.Type)classes.get(new java.lang.Integer(id));
		}

		public int getMessageID()
		{
			return getMessageID(GetType());
		}

		/// <summary>The public instance fields of type, base class first, in declaration order.</summary>
		internal static FieldInfo[] getFields(System.Type type)
		{
			lock (fieldLists)
			{
				FieldInfo[] fields = (FieldInfo[])fieldLists.get(type);
				if (fields == null)
				{
					System.Collections.Generic.List<FieldInfo> list = new System.Collections.Generic.List<FieldInfo>();
					if (type.BaseType != typeof(java.lang.Object) && type.BaseType != typeof(object))
					{
						list.AddRange(getFields(type.BaseType));
					}
					FieldInfo[] declared = type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					System.Array.Sort(declared, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
					list.AddRange(declared);
					fields = list.ToArray();
					fieldLists.put(type, fields);
				}
				return fields;
			}
		}

		public override string toString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			appendValue(buffer, this);
			return buffer.toString();
		}

		private static void appendValue(java.lang.StringBuffer buffer, object value)
		{
			if (value is byte[] bytes)
			{
				buffer.append("byte[").append(bytes.Length).append(']');
			}
			else if (value is System.Array array)
			{
				buffer.append('[');
				for (int i = 0; i < array.Length; i++)
				{
					if (i > 0)
					{
						buffer.append(", ");
					}
					appendValue(buffer, array.GetValue(i));
				}
				buffer.append(']');
			}
			else if (value != null && value.GetType().Namespace == typeof(Message).Namespace)
			{
				buffer.append(value.GetType().Name).append('{');
				FieldInfo[] fields = getFields(value.GetType());
				for (int i = 0; i < fields.Length; i++)
				{
					buffer.append(i > 0 ? ", " : "").append(fields[i].Name).append('=');
					appendValue(buffer, fields[i].GetValue(value));
				}
				buffer.append('}');
			}
			else
			{
				buffer.append(value);
			}
		}
	}
}
