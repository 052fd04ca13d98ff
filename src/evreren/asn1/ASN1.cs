/*
 * Offers static entry points for ASN.1 encoding and decoding, each wrapping an ASN1Template built
 * from an array of ASN1Container objects. derEncode and berDecode run a whole operation in one
 * call. The BER Init, Update and Final methods let a caller work in steps, passing the template
 * that Init returns back to the matching Update and Final calls. The constants are bit fields
 * combined into one int that describes an element's tag class, explicit or implicit tagging,
 * optionality and universal type.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using com.evreren.asn1;

namespace com.evreren.asn1 {
	public class ASN1 : java.lang.Object {
		public const int OPTIONAL = 65536;
		public const int DEFAULT = 131072;
		public const int CHOICE_ELEMENT = 262144;
		internal const int APPLICATION = 4194304;
		internal const int CONTEXT_SPECIFIC = 8388608;
		internal const int PRIVATE = 12582912;
		/// <summary>
		/// Class bits combine with EXPLICIT by addition: CONTEXT_SPECIFIC 8388608 plus 2097152
		/// gives CONTEXT_EXPLICIT 10485760, and PRIVATE 12582912 plus 2097152 gives
		/// PRIVATE_EXPLICIT 14680064, the same value as PLICIT_MASK.
		/// </summary>
		internal const int EXPLICIT = 2097152;
		public const int CONTEXT_IMPLICIT = 8388608;
		public const int CONTEXT_EXPLICIT = 10485760;
		public const int APP_IMPLICIT = 4194304;
		public const int APP_EXPLICIT = 6291456;
		public const int PRIVATE_IMPLICIT = 12582912;
		public const int PRIVATE_EXPLICIT = 14680064;
		public const int ANY = 65280;
		public const int UNLISTED_OID = 16777216;
		/// <summary>
		/// Both OID names share one value, which falls within OID_MASK.
		/// </summary>
		public const int NON_STANDARD_OID = 16777216;
		public const int CONSTRUCTED = 8192;
		public const int PRIMITIVE = 0;
		/// <summary>
		/// SEQUENCE 12288 is CONSTRUCTED 8192 plus 4096. With TYPE_MASK and TYPE_SHIFT, (12288
		/// &amp; 65280) &gt;&gt; 8 gives 48, which matches SEQUENCE_TAG.
		/// </summary>
		public const int SEQUENCE = 12288;
		public const int SET = 12544;
		public const int BOOLEAN = 256;
		public const int INTEGER = 512;
		public const int ENUMERATED = 2560;
		public const int BIT_STRING = 768;
		public const int OCTET_STRING = 1024;
		public const int NULL_STRING = 1280;
		public const int UTF8_STRING = 3072;
		public const int NUMERIC_STRING = 4608;
		public const int PRINT_STRING = 4864;
		public const int TELETEX_STRING = 5120;
		public const int IA5_STRING = 5632;
		public const int UNIVERSAL_STRING = 7168;
		public const int BMP_STRING = 7680;
		public const int OBJECT_ID = 1536;
		public const int UTC_TIME = 5888;
		public const int GEN_TIME = 6144;
		public const int ENCODED = 32512;
		public const int SEQUENCE_TAG = 48;
		public const int OBJECT_ID_TAG = 6;
		public const int NULL_TAG = 5;
		public const int NO_TAG = 0;
		internal const int INDEFINITE_LENGTH = 67108864;
		internal const int TAG_MASK = 255;
		internal const int TYPE_MASK = 65280;
		/// <summary>
		/// OPTIONAL 65536, DEFAULT 131072 and CHOICE_ELEMENT 262144 each fall within OPT_MASK
		/// 983040, above the bits covered by TYPE_MASK.
		/// </summary>
		internal const int OPT_MASK = 983040;
		internal const int PLICIT_MASK = 14680064;
		internal const int OID_MASK = 50331648;
		internal const int TYPE_SHIFT = 8;
		internal const int PLICIT_SHIFT = 16;
		internal const int END = 0;
		internal const int CHOICE = 16128;
		internal const int ENCODE_TAG = 127;
		internal const int CON_OCTET_TAG = 36;
		internal const int CON_BIT_TAG = 35;
		internal const int CON_UTF8_TAG = 44;
		internal const int CON_PRINT_TAG = 51;
		internal const int CON_TELETEX_TAG = 52;
		internal const int CON_IA5_TAG = 54;
		internal const int CON_UNIVERSAL_TAG = 60;
		internal const int CON_BMP_TAG = 62;
		public const int NO_SPECIAL = 0;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(19)]
		public ASN1() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(new byte[] { 160, 220, 103, 103, 103, 137, 101, 130, 103,
			106 })]
		public static byte[] derEncode(ASN1Container[] asncarr) {
			ASN1Template template = new ASN1Template(asncarr);
			// derEncodeInit returns the size used to allocate the buffer, and derEncode then
			// returns the count it actually produced.
			int length = template.derEncodeInit();
			byte[] buffer = new byte[length];
			length = template.derEncode(buffer, 0);
			// When that count equals the buffer size, the buffer is returned as is. Otherwise the
			// first length bytes are copied into a new array of exactly that size.
			if (length == buffer.Length) {
				return buffer;
			}
			byte[] result = new byte[length];
			Array.Copy(buffer, 0, result, 0, length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(new byte[] { 161, 36, 103, 103 })]
		public static int derEncode(ASN1Container[] asncarr, byte[] barr, int i) {
			ASN1Template template = new ASN1Template(asncarr);
			template.derEncodeInit();
			return template.derEncode(barr, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(new byte[] { 161, 104, 103, 102 })]
		public static ASN1Template berEncodeInit(ASN1Container[] asncarr) {
			// The returned template is the object that berEncodeUpdate and berEncodeFinal are
			// later handed.
			ASN1Template template = new ASN1Template(asncarr);
			template.berEncodeInit();
			return template;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(503)]
		public static int berEncodeUpdate(ASN1Template asnt, byte[] barr, int i) {
			return asnt.berEncodeUpdate(barr, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(527)]
		public static int berEncodeFinal(ASN1Template asnt, byte[] barr, int i) {
			return asnt.berEncodeFinal(barr, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(new byte[] { 161, 225, 103, 102, 141, 102 })]
		public static int berDecode(byte[] barr, int i, ASN1Container[] asncarr) {
			ASN1Template template = new ASN1Template(asncarr);
			template.berDecodeInit();
			// Everything from offset i to the end of barr is offered in a single update before
			// Final is called. The update's return value, not anything from Final, is what the
			// caller receives.
			int consumed = template.berDecodeUpdate(barr, i, barr.Length - i);
			template.berDecodeFinal();
			return consumed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(new byte[] { 162, 35, 103, 102 })]
		public static ASN1Template berDecodeInit(ASN1Container[] asncarr) {
			// As with berEncodeInit, the caller keeps this template and passes it to
			// berDecodeUpdate and berDecodeFinal.
			ASN1Template template = new ASN1Template(asncarr);
			template.berDecodeInit();
			return template;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(700)]
		public static int berDecodeUpdate(ASN1Template asnt, byte[] barr, int i1,
			int i2) {
			// i1 is the start offset and i2 the byte count, matching how berDecode passes
			// barr.Length - i.
			return asnt.berDecodeUpdate(barr, i1, i2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.rsa.asn1.ASN_Exception" })]
		[LineNumberTable(new byte[] { 162, 93, 104 })]
		public static void berDecodeFinal(ASN1Template asnt) {
			asnt.berDecodeFinal();
		}
	}
}
