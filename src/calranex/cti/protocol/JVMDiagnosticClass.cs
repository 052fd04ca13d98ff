namespace com.calranex.cti.protocol
{
	/// <summary>
	/// Reports the order in which the runtime lists a class's fields. The message codec writes
	/// fields in declaration order, so the provider traces this as "JVM Field Order".
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class JVMDiagnosticClass : java.lang.Object
	{
		public int first;
		public int second;
		public int third;

		public static string getSignature()
		{
			java.lang.StringBuffer signature = new java.lang.StringBuffer();
			foreach (System.Reflection.FieldInfo field in typeof(JVMDiagnosticClass).GetFields())
			{
				signature.append(signature.length() == 0 ? "" : ",").append(field.Name);
			}
			return signature.toString();
		}
	}
}
