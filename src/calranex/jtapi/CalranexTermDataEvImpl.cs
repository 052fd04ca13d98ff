/*
 * Delivers raw bytes received for a terminal, offering them both as a string and as the original
 * array.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDataEv = com.calranex.jtapi.extensions.CalranexTermDataEv;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDataEv" })]
	public sealed class CalranexTermDataEvImpl : TermEvImpl, CalranexTermDataEv
	{
		internal byte[] data;

		internal CalranexTermDataEvImpl(TerminalImpl terminal, byte[] termData) : base("CalranexTermDataEv", terminal, 100)
		{
			data = termData;
		}

		// Builds a new string from the bytes on every call, while getTermData returns the stored
		// array itself.
		public string getData()
		{
			return java.lang.String.newhelper(data);
		}

		public byte[] getTermData()
		{
			return data;
		}

		public sealed override int getID()
		{
			return 1073745922;
		}
	}
}
