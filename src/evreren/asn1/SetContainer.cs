/*
 * Encodes and decodes an ASN.1 SET whose children follow it in a flat template array. Loops stop
 * at a child whose tag is -1, and findLastIndex jumps over a constructed child's nested entries.
 * For DER, derEncodeInit sums the child lengths and sorts child indexes by tag into encodeOrder,
 * and derEncode then writes the children in that order. BER encoding writes children in template
 * order and may take several writeDataBER calls. For decoding, berDecodeData rebuilds encodeOrder
 * as a slot table so children may arrive in any order, but each only once.
 */
using System;

namespace com.evreren.asn1
{
	
	public partial class SetContainer:ASN1Container
	{
		/// <summary>
		/// While encoding, holds child indexes in output order, with -1 in unused slots. While
		/// decoding, slot 0 holds the set's index and the last slot its end index, and a middle
		/// slot turns nonzero once the child at that offset is decoded.
		/// </summary>
		private int[] encodeOrder;
		/// <summary>
		/// Child being decoded, kept across berDecodeData calls so that a child split over buffers
		/// resumes; -1 means none.
		/// </summary>
		private int currentDecode;
		private int decodeCount;

		/// <summary>
		/// Sizes encodeOrder to the index span c - b, which is at least the child count, then
		/// insertion-sorts each top-level child into it.
		/// </summary>
		internal virtual int derOrderSet(ASN1Container[] a, int b, int c)
		{
			bool g = true;
			int d = c - b;
			encodeOrder = new int[d];
			for (int e = 0; e < d; e++)
			{
				encodeOrder[e] = - 1;
			}
			for (int f = b + 1; a[f].theTag != - 1; f++)
			{
				this.placeElement(a, f);
				if (a[f].aConstructed == g)
				{
					f = com.evreren.asn1.ASN1Template.findLastIndex(a, f);
				}
			}
			return c;
		}
		/// <summary>
		/// Puts child b before the first placed child with a larger tag, using the explicit tag
		/// when one is set, or else in the first -1 slot; equal tags keep template order. For tags
		/// 4, 2, 3 the order becomes [4], then [2, 4], then [2, 3, 4].
		/// </summary>
		private  void  placeElement(ASN1Container[] a, int b)
		{
			int c = a[b].theTag;
			if (a[b].explicitTag != - 1)
			{
				c = a[b].explicitTag;
			}
			for (int d = 0; d < encodeOrder.Length; d++)
			{
				if (encodeOrder[d] == - 1)
				{
					encodeOrder[d] = b;
					break;
				}
				int e = a[encodeOrder[d]].theTag;
				if (a[encodeOrder[d]].explicitTag != - 1)
				{
					e = a[encodeOrder[d]].explicitTag;
				}
				if (c < e)
				{
					this.insertElement(b, d);
					break;
				}
			}
		}
		/// <summary>
		/// Shifts the entries from slot b up to the first -1 slot one place right.
		/// </summary>
		private  void  insertElement(int a, int b)
		{
			int c = encodeOrder[b];
			encodeOrder[b] = a;
			b++;
			while (encodeOrder[b] != - 1)
			{
				int d = encodeOrder[b];
				encodeOrder[b] = c;
				c = d;
				b++;
			}
			encodeOrder[b] = c;
		}
		/// <summary>
		/// Builds the decode slot table from the set's index to its end index and counts the
		/// top-level children into decodeCount.
		/// </summary>
		private  void  setDecodeFlags(ASN1Container[] a, int b)
		{
			bool d = true;
			int c = com.evreren.asn1.ASN1Template.findLastIndex(a, b);
			encodeOrder = new int[c - b + 1];
			encodeOrder[0] = b;
			encodeOrder[encodeOrder.Length - 1] = c;
			b++;
			while (b < c)
			{
				if (a[b].aConstructed == d)
				{
					b = com.evreren.asn1.ASN1Template.findLastIndex(a, b);
				}
				b++;
				decodeCount++;
			}
		}
		/// <summary>
		/// The template's completion point must equal the stored end index; returns the bytes
		/// consumed since offset e.
		/// </summary>
		private  int checkComplete(ASN1Template a, int b, byte[] c, int d, int e, int f)
		{
			int g = a.checkComplete(b);
			if (g != encodeOrder[encodeOrder.Length - 1])
			{
                throw new com.evreren.asn1.ASN_Exception("Invalid encoding: expected tag or data not there.");
			}
			if (theLength == - 1)
			{
				state = 2;
			}
			return d - e;
		}
		/// <summary>
		/// Scans only the top-level children between the set and its end and returns the first
		/// whose tag matches byte a.
		/// </summary>
		private  int findContainer(int a, ASN1Container[] b)
		{
			bool f = true;
			for (int c = encodeOrder[0] + 1, d = encodeOrder[encodeOrder.Length - 1]; c < d; c++)
			{
				if (b[c].compareTag(a, b, c) == f)
				{
					return c;
				}
				if (b[c].aConstructed == f)
				{
					c = com.evreren.asn1.ASN1Template.findLastIndex(b, c);
				}
			}
            throw new com.evreren.asn1.ASN_Exception("Unexpected tag in SET.");
		}
		/// <summary>
		/// Must run before derEncode, which relies on dataLen and the sorted encodeOrder; an absent
		/// set leaves dataLen zero and skips both.
		/// </summary>
		internal override int derEncodeInit(ASN1Container[] a, int b)
		{
			bool f = true;
			dataLen = 0;
			if (dataPresent == f)
			{
				int c = b;
				int d = com.evreren.asn1.ASN1Template.findLastIndex(a, c);
				for (int e = b + 1; a[e].theTag != - 1; e++)
				{
					dataLen += a[e].derEncodeInit(a, e);
					if (a[e].aConstructed == f)
					{
						e = com.evreren.asn1.ASN1Template.findLastIndex(a, e);
					}
				}
				this.derOrderSet(a, c, d);
			}
			return base.derEncodeInit(a, b);
		}
		internal override void  berEncodeInit(ASN1Container[] a, int b)
		{
			bool c = true;
			this.setTag();
			theLength = - 1;
			b++;
			while (a[b].theTag != - 1)
			{
				a[b].berEncodeInit(a, b);
				if (a[b].aConstructed == c)
				{
					b = com.evreren.asn1.ASN1Template.findLastIndex(a, b);
				}
				b++;
			}
			state |= com.evreren.asn1.ASN1Container.WRITE_TAG;
		}
		/// <summary>
		/// Writes the header through the base class, then the children in sorted order.
		/// </summary>
		internal override int derEncode(ASN1Container[] a, int b, byte[] c, int d)
		{
			int e = d;
			d += base.derEncode(a, b, c, d);
			if (!dataPresent)
			{
				return d - e;
			}
			for (int f = 0; f < encodeOrder.Length && encodeOrder[f] != - 1; f++)
			{
				b = encodeOrder[f];
				if (b != - 1)
				{
					d += a[b].derEncode(a, b, c, d);
				}
			}
			return d - e;
		}
		/// <summary>
		/// Completed children are skipped, so each call resumes where the last stopped. The loop
		/// halts at the first child that cannot complete; reaching the tag -1 entry means all are
		/// done.
		/// </summary>
		protected internal override int writeDataBER(com.evreren.asn1.ASN1Container[] asncarr, int i1, byte[] barr, int i2)
		{
			bool b = true;
			int a = i2;
			i1++;
			for (; asncarr[i1].theTag != - 1; i1++)
			{
				if ((asncarr[i1].state & com.evreren.asn1.ASN1Container.COMPLETE) != 0)
				{
					continue;
				}
				i2 += asncarr[i1].berEncodeUpdate(asncarr, i1, barr, i2);
				if ((asncarr[i1].state & com.evreren.asn1.ASN1Container.COMPLETE) == 0)
				{
					break;
				}
				if (asncarr[i1].aConstructed == b)
				{
					i1 = com.evreren.asn1.ASN1Template.findLastIndex(asncarr, i1);
				}
			}

			if (asncarr[i1].theTag == - 1)
			{
				state = NO_MORE_DATA;
			}
			return i2 - a;
		}
		internal override void  initializeForDecode()
		{
			base.initializeForDecode();
			encodeOrder = null;
			currentDecode = - 1;
			decodeCount = 0;
		}
		/// <summary>
		/// Returns the bytes consumed from i2; theLength counts down for a definite length and is
		/// -1 for an indefinite one.
		/// </summary>
		protected internal override int berDecodeData(ASN1Template asnt, int i1, byte[] barr, int i2, int i3, bool b)
		{
			int a = i2;
			bool g = encodeOrder == null;
			if (encodeOrder == null)
			{
				this.setDecodeFlags(asnt.asn1Def, i1);
			}
			int c = 1;
			int d = encodeOrder[c];
			// Clears any earlier data of the children so a reused template holds no stale values;
			// this runs only on the first call of a decode, and a zero slot ends the loop.
			while (g && d > 0)
			{
				asnt.asn1Def[d].data = null;
				asnt.asn1Def[d].dataOffset = 0;
				asnt.asn1Def[d].dataLen = 0;
				c++;
				if (c > encodeOrder.Length - 2)
				{
					d = 0;
				}
				else
				{
					d = encodeOrder[c];
				}
			}
			while (decodeCount > 0)
			{
				// A definite-length set whose bytes are used up ends here, even while decodeCount
				// is above zero.
				if (theLength == 0)
				{
					return this.checkComplete(asnt, i1, barr, i2, a, i3);
				}
				if (i3 < 1)
				{
					state |= com.evreren.asn1.ASN1Container.CANNOT_CONTINUE;
					return i2 - a;
				}
				// In an indefinite-length set, a zero byte begins the end-of-contents marker.
				if ((theLength == - 1) && (barr[i2] == 0))
				{
					this.checkComplete(asnt, i1, barr, i2, a, i3);
					decodeCount = 0;
					break;
				}
				if (currentDecode == - 1)
				{
					currentDecode = this.findContainer(barr[i2], asnt.asn1Def);
					// A nonzero slot means this child was already decoded, so a repeated tag is
					// rejected.
					if (encodeOrder[currentDecode - encodeOrder[0]] != 0)
					{
						throw new com.evreren.asn1.ASN_Exception("Unexpected tag in SET.");
					}
					else
					{
						encodeOrder[currentDecode - encodeOrder[0]] = currentDecode;
					}
				}
				int e = asnt.asn1Def[currentDecode].berDecodeUpdate(asnt, currentDecode, barr, i2, i2 + i3);
				i2 += e;
				i3 -= e;
				if (theLength > 0)
				{
					theLength -= e;
				}
				// A child that needs more input keeps currentDecode set, so the next call
				// continues it.
				if ((asnt.asn1Def[currentDecode].state & com.evreren.asn1.ASN1Container.COMPLETE) == 0)
				{
					state |= com.evreren.asn1.ASN1Container.CANNOT_CONTINUE;
					return i2 - a;
				}
				decodeCount--;
				currentDecode = - 1;
			}
			// Without CANNOT_CONTINUE or COMPLETE after the trailing bytes are checked, the ending
			// is malformed.
			i2 += this.checkNextBytes(asnt, barr, i2, i3);
			if (((state & com.evreren.asn1.ASN1Container.CANNOT_CONTINUE) != 0) || ((state & com.evreren.asn1.ASN1Container.COMPLETE) != 0))
			{
				return i2 - a;
			}
			throw new com.evreren.asn1.ASN_Exception("Improper ending to indefinite length.");
		}
		protected internal override void  checkOptional(ASN1Template asnt, int i)
		{
			base.checkOptional(asnt, i);
			int a = com.evreren.asn1.ASN1Template.findLastIndex(asnt.asn1Def, i);
			i++;
			for (; i < a; i++)
			{
				asnt.setEntryDecodeEmpty(i);
			}
		}
		
		public SetContainer(int special, bool present, int optionTag) : base(special, present, optionTag, ASN1.SET)
		{
		}

		/// <summary> Determine if the ASN1Container passed in is the same kind as the
		/// callee.  Drops the explicit tags.
		/// 
		/// </summary>
		/// <param name="asnc">ASN1Container object to check.
		/// </param>
		/// <returns> true or false
		/// </returns>
		public override bool sameType(ASN1Container asnc)
		{
			if ((System.Object) asnc is SetContainer)
			{
				return true;
			}
			return false;
		}
		
		/// <summary> Return a new copy of the ASN1Container, with no content.
		/// 
		/// </summary>
		/// <returns> An encoding container object without content.
		/// </returns>
		public override ASN1Container getBlankCopy()
		{
			return new SetContainer(special, true, optionTag);
		}
	}
}
