/*
 * Holds message templates keyed by short mnemonics in a Properties table, which the public
 * constructor fills.
 */
namespace com.calranex.jtapi
{
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public class JTAPIMnemonicMap : global::java.util.Properties
	{
		
		/// <summary>
		/// Deserialization constructor hands the stored state to the Properties base, so the three
		/// put calls in the public constructor do not run on this path.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected JTAPIMnemonicMap(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			: base(p0, p1)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JTAPIMnemonicMap()
		{
            this.put("DUMMY", "This is dummy message.");
            this.put("PROOSE", "Provider out of Service Exception caught: {0}.");
			this.put("INVSE", "Invalid State Exception caught: {0}.");
		}
	}
}
