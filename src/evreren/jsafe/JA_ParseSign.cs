/*
 * Resolves the three positions of a signature transformation: index 0 names the digest, index 1
 * the signing algorithm, and index 2 the padding. Any other index, or an unmatched token, yields
 * null.
 */
namespace com.evreren.jsafe
{
	internal sealed class JA_ParseSign : global::java.lang.Object, JA_ParseSpecificTrans
	{
		public object getJavaObject(string[] tokens, int index, string classPrefix, string[] options)
		{
			switch (index)
			{
			case 0:
				if (java.lang.String.instancehelper_startsWith(tokens[index], "SHA1", 0))
				{
					return new JA_SHA1();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "MD5", 0))
				{
					return new JA_MD5();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "MD2", 0))
				{
					return new JA_MD2();
				}
				// Here the whole word "NoDigest" is required as the prefix, not just "No".
				if (java.lang.String.instancehelper_startsWith(tokens[index], "NoDigest", 0))
				{
					return new JA_NoDigest();
				}
				return null;
			case 1:
				// "RSA" is tested first but cannot capture "X931RSA", which begins with different
				// characters. For example, tokens {"SHA1","RSA","PKCS1Block01Pad"} asked at
				// indices 0, 1 and 2 yield JA_SHA1, JA_RSA and JA_PKCS1Block01Pad.
				if (java.lang.String.instancehelper_startsWith(tokens[index], "RSA", 0))
				{
					return new JA_RSA();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "X931RSA", 0))
				{
					return new JA_X931RSA();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "DSA", 0))
				{
					return new JA_DSA();
				}
				return null;
			case 2:
				if (java.lang.String.instancehelper_startsWith(tokens[index], "PKCS1Block01Pad", 0))
				{
					return new JA_PKCS1Block01Pad();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "X931Pad", 0))
				{
					return new JA_X931Pad();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "NoPad", 0))
				{
					return new JA_NoPad();
				}
				return null;
			default:
				return null;
			}
		}
		internal JA_ParseSign()
		{
		}
	}
}
