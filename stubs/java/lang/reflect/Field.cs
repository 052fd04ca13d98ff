// Stand-in for java.lang.reflect.Field of the Java class library: a field of a class, printed as
// Java prints it ("public int com.example.Message.id").
namespace java.lang.reflect
{
	public sealed class Field : Object
	{
		private readonly global::System.Reflection.FieldInfo field;

		public Field(global::System.Reflection.FieldInfo field) { this.field = field; }

		public string getName() => field.Name;

		public override string toString() =>
			(field.IsPublic ? "public " : field.IsPrivate ? "private " : "") + (field.IsStatic ? "static " : "")
			+ JavaName(field.FieldType) + " " + Class.of(field.DeclaringType).getName() + "." + field.Name;

		private static string JavaName(global::System.Type t) =>
			t.IsArray ? JavaName(t.GetElementType()) + "[]" : t == typeof(int) ? "int" : t == typeof(bool) ? "boolean" : t == typeof(long) ? "long"
			: t == typeof(byte) ? "byte" : t == typeof(string) ? "java.lang.String" : Class.of(t).getName();
	}
}
