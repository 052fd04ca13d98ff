/*
 * Resolves each token of a symmetric cipher transformation into an object. At index 0 the
 * transType field records which token layout is in use, and later indices are steered by it. Calls
 * for one transformation must therefore go through the same instance, with index 0 first unless
 * there are four tokens. A one-token transformation accepts only RC4.
 */
namespace com.evreren.jsafe
{
	internal sealed class JA_ParseSym : global::java.lang.Object, JA_ParseSpecificTrans
	{
		/// <summary>
		/// The values mean: 1, a block cipher first, then a feedback mode, then padding; 2, the
		/// first token was not a block cipher (digest-led form); 3, four tokens: digest, block
		/// cipher, feedback mode, then a PBE name. It is 0 on a new instance and is never reset.
		/// </summary>
		private int transType;
		/// <summary>
		/// Plain "AES" must be exactly three characters, and other AES names are chosen by their
		/// ending. An AES name with none of the known endings falls through the later tests and
		/// gives null.
		/// </summary>
		private object getBlockCipher(string name)
		{
			if (java.lang.String.instancehelper_startsWith(name, "AES"))
			{
				if (name.Length == 3)
				{
					return new JA_AES();
				}
				if (java.lang.String.instancehelper_endsWith(name, "128"))
				{
					return new JA_AES128();
				}
				if (java.lang.String.instancehelper_endsWith(name, "192"))
				{
					return new JA_AES192();
				}
				if (java.lang.String.instancehelper_endsWith(name, "256"))
				{
					return new JA_AES256();
				}
			}
			if (java.lang.String.instancehelper_compareTo(name, "DES") == 0)
			{
				return new JA_DES();
			}
			if (java.lang.String.instancehelper_startsWith(name, "3DES_EDE", 0))
			{
				return new JA_3DES_EDE();
			}
			if (java.lang.String.instancehelper_startsWith(name, "RC2", 0))
			{
				return new JA_RC2();
			}
			if (java.lang.String.instancehelper_startsWith(name, "RC5", 0))
			{
				return new JA_RC5();
			}
			if (java.lang.String.instancehelper_startsWith(name, "RC6", 0))
			{
				return new JA_RC6();
			}
			if (java.lang.String.instancehelper_startsWith(name, "DESX", 0))
			{
				return new JA_DESX();
			}
			return null;
		}
		private object getFeedback(string name)
		{
			if (java.lang.String.instancehelper_startsWith(name, "CBC", 0))
			{
				return new JA_CBC();
			}
			if (java.lang.String.instancehelper_startsWith(name, "ECB", 0))
			{
				return new JA_ECB();
			}
			if (java.lang.String.instancehelper_startsWith(name, "CFB", 0))
			{
				return new JA_CFB();
			}
			if (java.lang.String.instancehelper_startsWith(name, "OFB", 0))
			{
				return new JA_OFB();
			}
			return null;
		}
		public object getJavaObject(string[] tokens, int index, string classPrefix, string[] options)
		{
			// With a single token only RC4 is recognized, whatever index is passed, and transType
			// is left unchanged.
			if (tokens.Length == 1)
			{
				if (java.lang.String.instancehelper_startsWith(tokens[index], "RC4", 0))
				{
					return new JA_RC4();
				}
				return null;
			}
			// This is set on every call with four tokens, so that layout holds even if index 0 is
			// never asked for.
			if (tokens.Length == 4)
			{
				this.transType = 3;
			}
			switch (index)
			{
			case 0:
				// Trace {"AES","CBC","PKCS5Padding"}: index 0 sets transType to 1 and returns
				// JA_AES, index 1 gives JA_CBC, and index 2 gives JA_PKCS5Padding.
				if (this.transType != 3)
				{
					this.transType = 1;
					object blockCipher = this.getBlockCipher(tokens[index]);
					if (blockCipher != null)
					{
						return blockCipher;
					}
					// A non-cipher first token marks the digest-led form. For
					// {"MD5","RC4","PKCS5PBE"}, index 0 gives JA_MD5, index 1 takes the RC4 test,
					// and index 2 reaches the PBE names.
					this.transType = 2;
				}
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
				return null;
			case 1:
				if (this.transType == 1)
				{
					return this.getFeedback(tokens[index]);
				}
				if (this.transType == 3)
				{
					return this.getBlockCipher(tokens[index]);
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "RC4", 0))
				{
					return new JA_RC4();
				}
				return null;
			case 2:
			case 3:
				// Index 2 takes padding in the block-cipher form and a feedback mode in the
				// four-token form. The remaining cases, index 2 of the digest-led form and index
				// 3, fall to the PBE names.
				if (index == 2 && this.transType == 1)
				{
					if (java.lang.String.instancehelper_startsWith(tokens[index], "PKCS5Padding", 0))
					{
						return new JA_PKCS5Padding();
					}
					if (java.lang.String.instancehelper_startsWith(tokens[index], "NoPad", 0))
					{
						return new JA_NoPad();
					}
					return null;
				}
				if (index == 2 && this.transType == 3)
				{
					return this.getFeedback(tokens[index]);
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "PKCS5PBE", 0))
				{
					return new JA_PKCS5PBE();
				}
				// The longer PBE names do not begin with the shorter ones tested before them, so
				// the order of these tests cannot shadow them.
				if (java.lang.String.instancehelper_startsWith(tokens[index], "PKCS5V2PBE", 0))
				{
					return new JA_PKCS5V2PBE();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "PKCS12V1PBE", 0))
				{
					return new JA_PKCS12V1PBE();
				}
				if (java.lang.String.instancehelper_startsWith(tokens[index], "PKCS12PBE", 0))
				{
					return new JA_PKCS12PBE();
				}
				break;
			}
			return null;
		}
		internal JA_ParseSym()
		{
		}
	}
}
