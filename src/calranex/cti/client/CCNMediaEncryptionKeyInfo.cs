/*
 * Holds media encryption key material: an algorithm ID, key and salt bytes with their stated
 * lengths, an MKI-present value and a key derivation rate.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public class CCNMediaEncryptionKeyInfo : java.lang.Object
	{
		public int algorithmID;

		public int keyLength;

		public int saltLength;

		public byte[] key;

		public byte[] salt;

		public int isMKIPresent;

		public int keyDerivationRate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNMediaEncryptionKeyInfo(int i1, int i2, int i3, byte[] barr1, byte[] barr2, int i4, int i5)
		{
			algorithmID = i1;
			keyLength = i2;
			saltLength = i3;
			// The arrays are stored by reference rather than copied, so changes made by the
			// caller, or through getKey and getSalt, show up in this object. The stated lengths
			// are stored separately and are not checked against the arrays.
			key = barr1;
			salt = barr2;
			isMKIPresent = i4;
			keyDerivationRate = i5;
		}

		public int getAlgorithmID()
		{
			return algorithmID;
		}

		public int getKeyLength()
		{
			return keyLength;
		}

		public int getSaltLength()
		{
			return saltLength;
		}

		public byte[] getKey()
		{
			return key;
		}

		public byte[] getSalt()
		{
			return salt;
		}

		public int getIsMKIPresent()
		{
			return isMKIPresent;
		}

		public int getKeyDerivationRate()
		{
			return keyDerivationRate;
		}
	}
}
