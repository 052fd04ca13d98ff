/*
 * Maps one token of a secure-random transformation to a new algorithm object. At position 0 it
 * tries random generators first; at any other position, or when no generator matches, it falls
 * back to digest matching.
 */
namespace com.evreren.jsafe
{
	internal sealed class JA_ParseRandom : global::java.lang.Object, JA_ParseSpecificTrans
	{
		/// <summary>
		/// Digest matching applies only when classPrefix starts with the fixed package prefix;
		/// otherwise it returns null. Names match by prefix, so "NoDigest" passes the "No" test and
		/// yields JA_NoDigest.
		/// </summary>
		public object getDigest(string[] tokens, int index, string classPrefix, string[] options)
		{
			if (!java.lang.String.instancehelper_startsWith(classPrefix, "com.rsa.jsafe"))
			{
				return null;
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "SHA1", 0))
			{
				return new JA_SHA1();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "No", 0))
			{
				return new JA_NoDigest();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "MD5", 0))
			{
				return new JA_MD5();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "MD2", 0))
			{
				return new JA_MD2();
			}
			return null;
		}
		public object getJavaObject(string[] tokens, int index, string classPrefix, string[] options)
		{
			// Generator names are accepted only as the first token, and without the classPrefix
			// check. For example, "SHA1" at index 0 gives JA_SHA1Random, while "SHA1" at index 1
			// reaches getDigest and gives JA_SHA1.
			if (index == 0)
			{
				if (java.lang.String.instancehelper_startsWith(tokens[index], "SHA1", 0))
				{
					return new JA_SHA1Random();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "MD5", 0))
				{
					return new JA_MD5Random();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "X931", 0))
				{
					return new JA_X931Random();
				}
			}
			return getDigest(tokens, index, classPrefix, options);
		}
		internal JA_ParseRandom()
		{
		}
	}
}
