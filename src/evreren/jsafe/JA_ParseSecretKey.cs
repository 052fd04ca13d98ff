/*
 * Picks a secret-key object from the token at index, testing names in a fixed order and returning
 * null when nothing matches. classPrefix and options are ignored.
 */
namespace com.evreren.jsafe
{
	internal sealed class JA_ParseSecretKey : global::java.lang.Object, JA_ParseSpecificTrans
	{
		public object getJavaObject(string[] tokens, int index, string classPrefix, string[] options)
		{
			// Prefix tests accept trailing text, so "RC4-40" still maps to the RC4 key type and
			// "HMACSHA1" to the HMAC one.
			if (java.lang.String.instancehelper_startsWith(tokens[index], "RC4", 0))
			{
				return new JA_RC4Key();
			}
			// AES and DES names must match exactly, while the rest match by prefix. So "AES128"
			// fails the plain AES test and hits its own, and "DESX" is not taken as DES and
			// reaches the DESX test further down.
			if (java.lang.String.instancehelper_compareTo(tokens[index], "AES") == 0)
			{
				return new JA_AESKey();
			}
			if (java.lang.String.instancehelper_compareTo(tokens[index], "AES128") == 0)
			{
				return new JA_AES128Key();
			}
			if (java.lang.String.instancehelper_compareTo(tokens[index], "AES192") == 0)
			{
				return new JA_AES192Key();
			}
			if (java.lang.String.instancehelper_compareTo(tokens[index], "AES256") == 0)
			{
				return new JA_AES256Key();
			}
			if (java.lang.String.instancehelper_compareTo(tokens[index], "DES") == 0)
			{
				return new JA_DESKey();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "3DES_EDE", 0))
			{
				return new JA_3DES_EDEKey();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "HMAC", 0))
			{
				return new JA_HMACKey();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "RC2", 0))
			{
				return new JA_RC2Key();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "RC5", 0))
			{
				return new JA_RC5Key();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "RC6", 0))
			{
				return new JA_RC6Key();
			}
			if (java.lang.String.instancehelper_startsWith(tokens[index], "DESX", 0))
			{
				return new JA_DESXKey();
			}
			return null;
		}
		internal JA_ParseSecretKey()
		{
		}
	}
}
