/*
 * Wraps one per-kind parser: the constructor picks it from a kind code, and getJavaObject passes
 * each token lookup straight to it. Callers choose the parser with the kind constants below. The
 * chosen parser, including any state it keeps between lookups, lives as long as this object.
 */
namespace com.evreren.jsafe
{
	internal sealed class JA_ParseTransformation : global::java.lang.Object
	{
		/// <summary>
		/// This is set once by the constructor and is non-null afterwards, since every code, valid
		/// or not, selects a parser.
		/// </summary>
		internal JA_ParseSpecificTrans specificTrans;
		/// <summary>
		/// These are the kind codes the constructor accepts; each is matched to one parser in the
		/// switch below.
		/// </summary>
		internal const int ASYMMETRIC_CIPHER = 0;
		internal const int KEY_AGREE = 1;
		internal const int KEY_PAIR = 2;
		internal const int MAC = 3;
		internal const int MESSAGE_DIGEST = 4;
		internal const int PARAMETERS = 5;
		internal const int PRIVATE_KEY = 6;
		internal const int PUBLIC_KEY = 7;
		internal const int RECODE = 8;
		internal const int SECRET_KEY = 9;
		internal const int SECURE_RANDOM = 10;
		internal const int SIGNATURE = 11;
		internal const int SYMMETRIC_CIPHER = 12;
		internal const string standardPrefix = "com.rsa.jsafe.JA_";
		/// <summary>
		/// extraOptions is not passed on. The result is whatever the chosen parser returns, which
		/// is null for a token it does not recognize.
		/// </summary>
		internal object getJavaObject(string[] tokens, int index, string classPrefix, string[] options, string[] extraOptions)
		{
			return this.specificTrans.getJavaObject(tokens, index, classPrefix, options);
		}
		internal JA_ParseTransformation(int transformationType)
		{
			switch (transformationType)
			{
			case ASYMMETRIC_CIPHER:
				this.specificTrans = new JA_ParseAsym();
				return;
			case KEY_AGREE:
				this.specificTrans = new JA_ParseKeyAgree();
				return;
			case KEY_PAIR:
				this.specificTrans = new JA_ParseKeyPair();
				return;
			case MAC:
				this.specificTrans = new JA_ParseMAC();
				return;
			case MESSAGE_DIGEST:
				this.specificTrans = new JA_ParseDigest();
				return;
			case PARAMETERS:
				this.specificTrans = new JA_ParseParams();
				return;
			case PRIVATE_KEY:
				this.specificTrans = new JA_ParsePrivateKey();
				return;
			case PUBLIC_KEY:
				this.specificTrans = new JA_ParsePublicKey();
				return;
			case RECODE:
				this.specificTrans = new JA_ParseRecode();
				return;
			case SECRET_KEY:
				this.specificTrans = new JA_ParseSecretKey();
				return;
			case SECURE_RANDOM:
				this.specificTrans = new JA_ParseRandom();
				return;
			case SIGNATURE:
				this.specificTrans = new JA_ParseSign();
				return;
			case SYMMETRIC_CIPHER:
			// Any code outside 0 to 12, such as -1 or 13, also gets the symmetric cipher parser.
			default:
				this.specificTrans = new JA_ParseSym();
				return;
			}
		}
	}
}
