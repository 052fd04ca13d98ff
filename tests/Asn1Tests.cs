/*
 * Exercises the ASN.1 container classes. Each test builds containers, encodes them with
 * ASN1.derEncode and compares hex text, or decodes hex with ASN1.berDecode into empty containers
 * and reads their fields. Containers go in as a flat list, where a SequenceContainer or
 * SetContainer opens a constructed value and an EndContainer closes it. berDecode returns the
 * number of bytes it consumed, and the tests compare that with the input length.
 */
using System;
using System.Linq;
using System.Text;
using com.evreren.asn1;
using Xunit;

namespace Calranex.Tests
{
	public class Asn1Tests
	{
		/// <summary>
		/// Splits on single spaces, so the text must use exactly one space between pairs and none
		/// at either end, or Convert.ToByte throws on an empty piece.
		/// </summary>
		private static byte[] X(string hex) => hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
		/// <summary>
		/// Formats len bytes from offset as upper-case hex pairs joined by spaces, the form every
		/// expected string in these tests uses.
		/// </summary>
		private static string Hex(byte[] b, int offset, int len) => BitConverter.ToString(b, offset, len).Replace("-", " ");
		private static string Der(params ASN1Container[] c) { byte[] b = ASN1.derEncode(c); return Hex(b, 0, b.Length); }
		/// <summary>
		/// Builds a universal INTEGER over b from offset to its end, so Int({0xFF,0xFF,0x05}, 1,
		/// false) covers two bytes; with b null the length is 0, the empty form the tests fill by
		/// decoding.
		/// </summary>
		private static IntegerContainer Int(byte[] b, int offset, bool positive) => new IntegerContainer(0, true, 0, b, offset, b == null ? 0 : b.Length - offset, positive);
		/// <summary>
		/// Always decodes from offset 0 and returns the consumed byte count.
		/// </summary>
		private static int Decode(string hex, params ASN1Container[] c) => ASN1.berDecode(X(hex), 0, c);

		[Fact]
		public void SequenceRoundTripsThroughDerAndBer()
		{
			byte[] text = Encoding.UTF8.GetBytes("héllo");
			// The elements are added as 512 and then 5, but the encoding lists 02 01 05 first
			// because SET OF is sorted, so after decoding, element 1 is 512.
			var setOf = new OfContainer(0, true, 0, ASN1.SET, Int(null, 0, true));
			setOf.addContainer(Int(new byte[] { 2, 0 }, 0, true));
			setOf.addContainer(Int(new byte[] { 5 }, 0, true));
			byte[] der = ASN1.derEncode(new ASN1Container[] {
				new SequenceContainer(0, true, 0), Int(new byte[] { 0x80 }, 0, true), new OctetStringContainer(0, true, 0, new byte[] { 1, 2, 3 }, 0, 3),
				new OIDContainer(0, true, 0, new byte[] { 43, 14, 3, 2, 26 }, 0, 5, -1, -1), new UTF8StringContainer(0, true, 0, text, 0, text.Length),
				new BooleanContainer(0, true, 0, true), setOf, new IntegerContainer(ASN1.CONTEXT_EXPLICIT | 1, true, 0, new byte[] { 5 }, 0, 1, false),
				new EndContainer() });
			// The length 0x29 is 41 content bytes, two fewer than the 43 in total; 0x80 gains a
			// leading 00 to stay positive (128), and the explicit [1] tag A1 03 wraps 02 01 FB,
			// which decodes to -5.
			Assert.Equal("30 29 02 02 00 80 04 03 01 02 03 06 05 2B 0E 03 02 1A 0C 06 68 C3 A9 6C 6C 6F 01 01 FF 31 07 02 01 05 02 02 02 00 A1 03 02 01 FB", Hex(der, 0, der.Length));

			IntegerContainer i = Int(null, 0, true), tagged = new IntegerContainer(ASN1.CONTEXT_EXPLICIT | 1, true, 0, null, 0, 0, true);
			var octets = new OctetStringContainer(0, true, 0, null, 0, 0);
			var oid = new OIDContainer(0, true, 0, null, 0, 0, -1, -1);
			var utf8 = new UTF8StringContainer(0, true, 0, null, 0, 0);
			var flag = new BooleanContainer(0, true, 0, false);
			var set = new OfContainer(0, true, 0, ASN1.SET, Int(null, 0, true));
			// Fresh containers in the same flat order must take up every byte of the encoding.
			Assert.Equal(der.Length, ASN1.berDecode(der, 0, new ASN1Container[] { new SequenceContainer(0, true, 0), i, octets, oid, utf8, flag, set, tagged, new EndContainer() }));
			Assert.Equal(128, i.getValueAsInt());
			Assert.Equal("01 02 03", Hex(octets.data, octets.dataOffset, octets.dataLen));
			Assert.Equal("SHA1", oid.transformation);
			Assert.Equal("héllo", Encoding.UTF8.GetString(utf8.data, utf8.dataOffset, utf8.dataLen));
			Assert.True(flag.value);
			Assert.Equal(2, set.getContainerCount());
			Assert.Equal(512, ((IntegerContainer)set.containerAt(1)).getValueAsInt());
			Assert.Equal(-5, tagged.getValueAsInt());
		}

		[Fact]
		public void IntegersTakeTheShortestTwosComplement()
		{
			// Leading zero bytes are dropped, so {0,0,5} encodes as a single 05.
			Assert.Equal("02 01 05", Der(Int(new byte[] { 0, 0, 5 }, 0, true)));
			// The magnitude 0x81 with positive false comes out as -129, whose shortest two's
			// complement is FF 7F; decoding that back below gives -129.
			Assert.Equal("02 02 FF 7F", Der(Int(new byte[] { 0, 0x81 }, 0, false)));
			Assert.Equal("02 02 FF 05", Der(Int(new byte[] { 0xFF, 0xFF, 0x05 }, 1, false)));
			// Zero still needs one content byte, however many zero bytes it starts with.
			Assert.Equal("02 01 00", Der(Int(new byte[] { 0, 0 }, 0, false)));
			Assert.Equal("0A 01 FE", Der(new EnumeratedContainer(0, true, 0, -2)));
			IntegerContainer i = Int(null, 0, true);
			Decode("02 02 FF 7F", i);
			Assert.Equal(-129, i.getValueAsInt());
		}

		[Fact]
		public void CharacterStringsWidenAndCheckTheirCharacters()
		{
			// Offset 1 skips the 0x78, and each of the two one-byte characters is widened to two
			// bytes, which gives length 04.
			Assert.Equal("1E 04 00 41 00 42", Der(new BMPStringContainer(0, true, 0, new byte[] { 0x78, 0x41, 0x42 }, 1, 2, 1, -1, -1)));
			var bmp = new BMPStringContainer(0, true, 0, null, 0, 0, 1, -1, -1);
			Decode("1E 04 00 41 00 42", bmp);
			Assert.Equal("AB", bmp.getValueAsString());
			// 0x2A is '*', outside the PrintableString character set, so the constructor throws
			// before any encoding.
			Assert.Throws<ASN_Exception>(() => new PrintStringContainer(0, true, 0, new byte[] { 0x41, 0x2A }, 0, 2, -1, -1));
			Assert.Throws<ASN_Exception>(() => new IA5StringContainer(0, true, 0, new byte[] { 0x41, 0x42, 0x43 }, 0, 3, -1, 2));
		}

		[Fact]
		public void OidsNeedAListedNameUnlessFlaggedUnlisted()
		{
			// An OID with no listed name fails to encode unless the UNLISTED_OID flag is set.
			Assert.Throws<ASN_Exception>(() => Der(new OIDContainer(0, true, 0, new byte[] { 0x2A, 3 }, 0, 2, -1, -1)));
			Assert.Equal("06 02 2A 03", Der(new OIDContainer(ASN1.UNLISTED_OID, true, 0, new byte[] { 0x2A, 3 }, 0, 2, -1, -1)));
			// Here the last two arguments give a range of OIDList, and decoding sets
			// transformation to the name found.
			var oid = new OIDContainer(0, true, 0, null, 0, 0, OIDList.SIGNATURE_START + 6, OIDList.SIGNATURE_END);
			Decode("06 05 2B 0E 03 02 1D", oid);
			Assert.Equal("RSAWithSHA1ISO_OIW", oid.transformation);
			var aes = new OIDContainer(0, true, 0, null, 0, 0, OIDList.BLOCK_START, OIDList.BLOCK_END);
			Decode("06 09 60 86 48 01 65 03 04 01 02", aes);
			Assert.Equal("AES128/CBC/NoPad", aes.transformation);
		}

		[Fact]
		public void ConstructedAndTaggedTypesFollowDerRules()
		{
			// The integer is added before the boolean, yet the SET is emitted boolean first,
			// ordered by tag 01 before 02.
			Assert.Equal("31 06 01 01 00 02 01 05", Der(new SetContainer(0, true, 0), Int(new byte[] { 5 }, 0, true), new BooleanContainer(0, true, 0, false), new EndContainer()));
			// The IMPLICIT context tag 2 replaces the OCTET STRING tag 04 with 0x82 and adds no
			// wrapper.
			Assert.Equal("82 01 09", Der(new OctetStringContainer(ASN1.CONTEXT_IMPLICIT | 2, true, 0, new byte[] { 9 }, 0, 1)));
			var high = new OctetStringContainer(ASN1.CONTEXT_EXPLICIT, true, 0, new byte[] { 9 }, 0, 1);
			// 200 is above 30, so the high-tag form follows BF: 200 = 1*128 + 72 gives 81 48, and
			// EXPLICIT wraps 04 01 09 with length 03.
			high.setExtendedTag(200);
			Assert.Equal("BF 81 48 03 04 01 09", Der(high));
			// The BIT STRING wrapper puts a 00 unused-bits octet ahead of the inner encoding.
			Assert.Equal("03 04 00 02 01 05", Der(new WrapContainer(0, true, 0, ASN1.BIT_STRING, Int(new byte[] { 5 }, 0, true))));
			IntegerContainer wrapped = Int(null, 0, true);
			Assert.Equal(6, Decode("03 04 00 02 01 05", new WrapContainer(0, true, 0, ASN1.BIT_STRING, wrapped)));
			Assert.Equal(5, wrapped.getValueAsInt());
			// SET OF sorts its elements as unsigned octets.
			var setOf = new OfContainer(0, true, 0, ASN1.SET, new OctetStringContainer(0, true, 0, null, 0, 0));
			setOf.addContainer(new OctetStringContainer(0, true, 0, new byte[] { 0x80 }, 0, 1));
			setOf.addContainer(new OctetStringContainer(0, true, 0, new byte[] { 0x01 }, 0, 1));
			Assert.Equal("31 06 04 01 01 04 01 80", Der(setOf));
			IntegerContainer optional = new IntegerContainer(ASN1.OPTIONAL, true, 0, null, 0, 0, true);
			var flag = new BooleanContainer(0, true, 0, false);
			// The sequence holds only a BOOLEAN, so the OPTIONAL integer is marked absent and
			// decoding does not fail.
			Assert.Equal(5, Decode("30 03 01 01 FF", new SequenceContainer(0, true, 0), optional, flag, new EndContainer()));
			Assert.False(optional.dataPresent);
			Assert.True(flag.value);
		}

		[Fact]
		public void IndefiniteLengthInputDecodes()
		{
			var octets = new OctetStringContainer(0, true, 0, null, 0, 0);
			IntegerContainer tagged = new IntegerContainer(ASN1.CONTEXT_EXPLICIT | 1, true, 0, null, 0, 0, true);
			// The sequence and the explicit tag both use length 80 and end with 00 00, and the
			// constructed octet string 24 80 joins two segments into 01 02 03; 22 leaves the
			// trailing 99 unread.
			Assert.Equal(22, Decode("30 80 24 80 04 02 01 02 04 01 03 00 00 A1 80 02 01 FB 00 00 00 00 99", new SequenceContainer(0, true, 0), octets, tagged, new EndContainer()));
			Assert.Equal("01 02 03", Hex(octets.data, octets.dataOffset, octets.dataLen));
			Assert.Equal(-5, tagged.getValueAsInt());
			IntegerContainer i = Int(null, 0, true);
			var flag = new BooleanContainer(0, true, 0, false);
			// The input has the integer before the boolean while the list names the boolean first,
			// and each container still gets its own value.
			Assert.Equal(10, Decode("31 80 02 01 05 01 01 FF 00 00", new SetContainer(0, true, 0), flag, i, new EndContainer()));
			Assert.Equal(5, i.getValueAsInt());
			Assert.True(flag.value);
		}

		[Fact]
		public void MalformedInputRaisesAsnException()
		{
			// Each input is short or inconsistent: content shorter than its stated length, an
			// inner length beyond its sequence, an indefinite sequence with no 00 00 end, and an
			// indefinite length on a primitive INTEGER.
			Assert.Throws<ASN_Exception>(() => Decode("04 05 01 02", new OctetStringContainer(0, true, 0, null, 0, 0)));
			Assert.Throws<ASN_Exception>(() => Decode("30 05 02 01 05", new SequenceContainer(0, true, 0), Int(null, 0, true), new EndContainer()));
			Assert.Throws<ASN_Exception>(() => Decode("30 03 02 05 01 02 03 04 05", new SequenceContainer(0, true, 0), Int(null, 0, true), new EndContainer()));
			Assert.Throws<ASN_Exception>(() => Decode("30 80 04 01 07 00 05", new SequenceContainer(0, true, 0), new OctetStringContainer(0, true, 0, null, 0, 0), new EndContainer()));
			Assert.Throws<ASN_Exception>(() => Decode("02 80 05 00 00", Int(null, 0, true)));
		}
	}
}
