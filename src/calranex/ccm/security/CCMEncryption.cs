using System.Security.Cryptography;

namespace com.calranex.ccm.security
{
	/// <summary>
	/// Encrypts the password that the provider sends to the CTI manager (AES-128-CBC with PKCS#7
	/// padding under the fixed key and IV below, so the CTI manager recovers it with the same
	/// key) and hashes text with SHA-256. The Hex and String forms give lower-case hexadecimal.
	/// </summary>
	public class CCMEncryption : java.lang.Object
	{
		private static readonly byte[] key = { 0x43, 0x61, 0x6c, 0x72, 0x61, 0x6e, 0x65, 0x78, 0x43, 0x54, 0x49, 0x4b, 0x65, 0x79, 0x30, 0x31 };

		private static readonly byte[] iv = { 0x4a, 0x54, 0x41, 0x50, 0x49, 0x50, 0x61, 0x73, 0x73, 0x77, 0x6f, 0x72, 0x64, 0x49, 0x56, 0x31 };

		private readonly IEncLogger logger;

		public CCMEncryption(IEncLogger logger)
		{
			this.logger = logger;
		}

		public byte[] encryptPassword(string password)
		{
			using (Aes aes = Aes.Create())
			using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
			{
				byte[] plain = System.Text.Encoding.UTF8.GetBytes(password);
				byte[] encrypted = encryptor.TransformFinalBlock(plain, 0, plain.Length);
				if (logger != null)
				{
					logger.debug("encrypted a password of " + plain.Length + " bytes");
				}
				return encrypted;
			}
		}

		public string encryptPasswordHex(string password)
		{
			return toHex(encryptPassword(password));
		}

		public string HashTextSHAString(string text)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return toHex(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)));
			}
		}

		private static string toHex(byte[] bytes)
		{
			System.Text.StringBuilder hex = new System.Text.StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes)
			{
				hex.Append(b.ToString("x2"));
			}
			return hex.ToString();
		}
	}
}
