/*
 * Turns a recode token into an encoder object: only a token beginning with "Base64" is recognized,
 * and any other token yields null.
 */
namespace com.evreren.jsafe
{
	internal sealed class JA_ParseRecode : global::java.lang.Object, JA_ParseSpecificTrans
	{
		public object getJavaObject(string[] tokens, int index, string classPrefix, string[] options)
		{
			if (java.lang.String.instancehelper_startsWith(tokens[index], "Base64", 0))
			{
				return new JA_Base64();
			}
			return null;
		}
		internal JA_ParseRecode()
		{
		}
	}
}
