/*
 * Maps transformation names to OID content bytes and back, using two parallel static arrays in
 * which index i of one pairs with index i of the other. The constants mark inclusive index ranges
 * for each kind of algorithm, and callers pass a pair as start and end to limit a search; some
 * ranges overlap or share an index. getOID searches by name, and getTrans searches by bytes
 * through oidCompare. Because names repeat in the table, the range chosen decides which entry a
 * search finds first.
 */
using System;
using System.Runtime.CompilerServices;

using ASN_Exception = com.evreren.asn1.ASN_Exception;
using ASN1Container = com.evreren.asn1.ASN1Container;
using ASN1Template = com.evreren.asn1.ASN1Template;
using java.lang;

namespace com.evreren.asn1
{
	
	public class OIDList:System.Object
	{
		/// <summary>
		/// Each START and END pair is an inclusive index range into both arrays; e.g.
		/// SYMMETRIC_START 16 to SYMMETRIC_END 43 covers 28 entries.
		/// </summary>
		public const int SIGNATURE_START = 0;
		
		public const int SIGNATURE_END = 9;
		
		public const int ASYMMETRIC_START = 10;
		
		public const int ASYMMETRIC_END = 11;
		
		public const int ASYM_KEY_START = 11;
		
		public const int ASYM_KEY_END = 15;
		
		public const int PARAMETERS_START = 12;
		
		public const int PARAMETERS_END = 15;
		
		public const int KEY_AGREE_START = 15;
		
		public const int KEY_AGREE_END = 15;
		
		public const int SYMMETRIC_START = 16;
		
		public const int SYMMETRIC_END = 43;
		
		public const int STREAM_START = 16;
		
		public const int STREAM_END = 16;
		
		public const int BLOCK_START = 17;
		
		public const int BLOCK_END = 32;
		
		public const int PASSWORD_START = 33;
		
		public const int PASSWORD_END = 44;
		
		public const int DIGEST_START = 45;
		
		public const int DIGEST_END = 47;
		
		public const int MGF_UNDER_START = 47;
		
		public const int MGF_UNDER_END = 47;
		
		public const int MGF_START = 48;
		
		public const int MGF_END = 48;
		
		public const int OAEP_PARAM_START = 49;
		
		public const int OAEP_PARAM_END = 49;
		
		public const int DIGEST_MAC_START = 50;
		
		public const int DIGEST_MAC_END = 50;
		
		/// <summary>
		/// Names; a name may occur more than once, and a search returns its first index within the
		/// range.
		/// </summary>
		internal static System.String[] transformationList;
		
		/// <summary>
		/// Content bytes for each name, at the same index as that name, matched by oidCompare
		/// against the bytes passed to getTrans.
		/// </summary>
		internal static byte[][] oidList;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void  dip()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] getOID(System.String str, int start, int end)
		{
			// A negative start searches from index 0, and a negative or too-large end searches up
			// to the last index, so -1 and -1 search the whole table.
			if (start < 0)
				start = 0;
			if (end < 0 || end > transformationList.Length - 1)
				end = transformationList.Length - 1;
			while (start <= end)
			{
				// A zero from compareTo means an exact, case-sensitive match; start then holds the
				// first matching index, e.g. "RC4" with SYMMETRIC_START and SYMMETRIC_END stops at
				// 16.
				if (java.lang.String.instancehelper_compareTo(str, transformationList[start]) == 0)
					break;
				start++;
			}
			// A name not found gives an empty array, whereas getTrans gives null.
			if (start > end)
				return new byte[0];
			// A clone is returned, so a caller that changes the array leaves the table unchanged.
			return (byte[]) oidList[start].Clone();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.String getTrans(byte[] barr, int offset, int length, int start, int end)
		{
			// Clamps start and end in the same way as getOID.
			if (start < 0)
				start = 0;
			if (end < 0 || end > transformationList.Length - 1)
				end = transformationList.Length - 1;
			while (start <= end)
			{
				if (oidCompare(barr, offset, length, start))
					break;
				start++;
			}
			// Null means no entry in the range matched these bytes.
			if (start > end)
				return null;
			return transformationList[start];
		}
		
		public static bool oidCompare(byte[] barr, int offset, int length, int index)
		{
			// Unequal lengths rule out a match before any byte is read.
			if (length != oidList[index].Length)
				return false;
			// Fewer than length bytes left after offset counts as no match rather than reading
			// past the array's end.
			if (length > barr.Length - offset)
				return false;
			for (int j = 0; j < oidList[index].Length; j++)
			{
				// Compares byte for byte, with offset moving through barr in step with j.
				if (barr[offset] != oidList[index][j])
					return false;
				offset++;
			}
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OIDList()
		{
		}
		
		/// <summary>
		/// Fills both arrays once, before the class is first used; the two literals must stay in
		/// the same order, because every lookup depends on their indices matching.
		/// </summary>
		static OIDList()
		{
			{
				transformationList = new System.String[]{"MD5/RSA/PKCS1Block01Pad", "SHA1/RSA/PKCS1Block01Pad", "SHA1/RSA/PKCS1Block01Pad", "MD2/RSA/PKCS1Block01Pad", "SHA1/DSA/NoPad", "SHA1/DSA/NoPad", "RSAWithSHA1ISO_OIW", "RSAWithSHA1PKCS", "DSAWithSHA1X957", "DSAWithSHA1X930", "RSA/PKCS1V2OAEPPad", "RSA", "DSA", "DSA", "DSAX957", "DH", "RC4", "RC2/CBC/PKCS5Padding", "RC5/CBC/PKCS5Padding", "DES/CBC/PKCS5Padding", "DES/ECB/NoPad", "DES/CFB/NoPad", "DESX/CBC/PKCS5Padding", "3DES_EDE/CBC/PKCS5Padding", "AES128/ECB/NoPad", "AES192/ECB/NoPad", "AES256/ECB/NoPad", "AES128/CBC/NoPad", "AES192/CBC/NoPad", "AES256/CBC/NoPad", "AES128/CFB/NoPad", "AES192/CFB/NoPad", "AES256/CFB/NoPad", "PBE/MD2/DES/CBC/PKCS5PBE", "PBE/MD5/DES/CBC/PKCS5PBE", "PBE/SHA1/DES/CBC/PKCS5PBE", "PBE/MD2/RC2/CBC/PKCS5PBE", "PBE/MD5/RC2/CBC/PKCS5PBE", "PBE/SHA1/3DES_EDE/CBC/PKCS12V1PBE-1-3", "PBE/SHA1/3DES_EDE/CBC/PKCS12V1PBE-1-2", "PBE/SHA1/RC2/CBC/PKCS12V1PBE-1-128", "PBE/SHA1/RC2/CBC/PKCS12V1PBE-1-40", "PBE/SHA1/RC4/PKCS12V1PBE-1-128", "PBE/SHA1/RC4/PKCS12V1PBE-1-40", "PBE/HMAC/SHA1/PKIXPBE", "MD5", "MD2", "SHA1", "MGF1", "SpecifiedParams", "HMAC/SHA1"};
				oidList = new byte[][]{new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 4}, new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 5}, new byte[]{43, 14, 3, 2, 29}, new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 2}, new byte[]{43, 14, 3, 2, 27}, new byte[]{42, 134, 72, 206, 56, 4, 3}, new byte[]{43, 14, 3, 2, 29}, new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 5}, new byte[]{42, 134, 72, 206, 56, 4, 3}, new byte[]{43, 14, 3, 2, 27}, new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 7}, new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 1}, new byte[]{43, 14, 3, 2, 12}, new byte[]{42, 134, 72, 206, 56, 4, 1}, new byte[]{42, 134, 72, 206, 56, 4, 1}, new byte[]{42, 134, 72, 134, 247, 13, 1, 3, 1}, new byte[]{42, 134, 72, 134, 247, 13, 3, 4}, new byte[]{42, 134, 72, 134, 247, 13, 3, 2}, new byte[]{42, 134, 72, 134, 247, 13, 3, 9}, new byte[]{43, 14, 3, 2, 7}, new byte[]{43, 14, 3, 2, 6}, new byte[]{43, 14, 3, 2, 9}, new byte[]{42, 134, 72, 134, 247, 13, 3, 6}, new byte[]{42, 134, 72, 134, 247, 13, 3, 7}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 1}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 21}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 41}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 2}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 22}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 42}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 4}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 24}, new byte[]{96, 134, 72, 1, 101, 3, 4, 1, 44}, new byte[]{42, 134, 72, 134, 247, 13, 1, 5, 1}, new byte[]{42, 134, 72, 134, 247, 13, 1, 5, 3}, new byte[]{42, 134, 72, 134, 247, 13, 1, 5, 10}, new byte[]{42, 134, 72, 134, 247, 13, 1, 5, 4}, new byte[]{42, 134, 72, 134, 247, 13, 1, 5, 6}, new byte[]{42, 134, 72, 134, 247, 13, 1, 12, 1, 3}, new byte[]{42, 134, 72, 134, 247, 13, 1, 12, 1, 4}, new byte[]{42, 134, 72, 134, 247, 13, 1, 12, 1, 5}, new byte[]{42, 134, 72, 134, 247, 13, 1, 12, 1, 6}, new byte[]{42, 134, 72, 134, 247, 13, 1, 12, 1, 1}, new byte[]{42, 134, 72, 134, 247, 13, 1, 12, 1, 2}, new byte[]{42, 134, 72, 134, 246, 125, 7, 66, 13}, new byte[]{42, 134, 72, 134, 247, 13, 2, 5}, new byte[]{42, 134, 72, 134, 247, 13, 2, 2}, new byte[]{43, 14, 3, 2, 26}, new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 8}, new byte[]{42, 134, 72, 134, 247, 13, 1, 1, 9}, new byte[]{43, 6, 1, 5, 5, 8, 1, 2}};
			}
		}
	}
}
