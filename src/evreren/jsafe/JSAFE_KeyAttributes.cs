/*
 * Holds a key's token flags, usage flags and a start/end pair in public fields set by the
 * four-argument constructor. Each constant within a group is a distinct power of two, so several
 * can be combined with bitwise OR.
 */
namespace com.evreren.jsafe
{
	public class JSAFE_KeyAttributes : global::java.lang.Object
	{
		public const int TF_RESIDE_ON_TOKEN = 1;
		public const int TF_PRIVATE = 2;
		public const int CF_DIGITAL_SIGNATURE = 256;
		public const int CF_NON_REPUDIATION = 128;
		public const int CF_KEY_ENCIPHERMENT = 64;
		public const int CF_DATA_ENCIPHERMENT = 32;
		public const int CF_KEY_AGREEMENT = 16;
		public const int CF_KEY_CERT_SIGN = 8;
		public const int CF_CRL_SIGN = 4;
		public const int CF_ENCIPHER_ONLY = 2;
		public const int CF_DECIPHER_ONLY = 1;
		public int tokenFlag;
		public int keyUsage;
		public long start;
		public long end;

		/// <summary>
		/// Leaves every field at zero, with no flags set.
		/// </summary>
		private JSAFE_KeyAttributes()
		{
		}

		public JSAFE_KeyAttributes(int tokenFlag, int keyUsage, long start, long end)
		{
			this.tokenFlag = tokenFlag;
			this.keyUsage = keyUsage;
			this.start = start;
			this.end = end;
		}
	}
}
