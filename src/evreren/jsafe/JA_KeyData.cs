/*
 * Returns a key's data in the requested format only when the key lists that format among its
 * supported get formats; a null argument, an unlisted format or a JSAFE_Exception yields null.
 */
using com.evreren.jsafe;
using IKVM.Attributes;
using java.lang;
using System.Runtime.CompilerServices;
namespace com.evreren.jsafe
{
	public class JA_KeyData : Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			172,
			102,
			194,
			199,
			100,
			107,
			130,
			234,
			60,
			248,
			72,
			163
		})]
		public static byte[][] getKeyData(JSAFE_Key jsafek, string str)
		{
			if (jsafek != null && str != null)
			{
				try
				{
					string[] supportedGetFormats = jsafek.getSupportedGetFormats();
					foreach (string text in supportedGetFormats)
					{
						// The match must be exact and case-sensitive, because compareTo returns 0
						// only for identical strings.
						if (String.instancehelper_compareTo(text, str) == 0)
						{
							return jsafek.getKeyData(str);
						}
					}
				}
				catch (JSAFE_Exception)
				{
				}
				return null;
			}
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(15)]
		public JA_KeyData()
		{
		}
	}
}
