using System;
using System.Runtime.CompilerServices;

using ASN_Exception = com.evreren.asn1.ASN_Exception;
using ASN1Container = com.evreren.asn1.ASN1Container;
using ASN1Template = com.evreren.asn1.ASN1Template;
using OIDList = com.evreren.asn1.OIDList;
using java.lang;

namespace com.evreren.asn1
{
	
	public partial class OIDContainer:ASN1Container
	{
		public System.String transformation;
		
		private int startIndex;
		
		private int endIndex;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int derEncode(ASN1Container[] containers, int index, byte[] output, int offset)
		{
			// A present value needs a transformation name when the container is not flagged
			// UNLISTED_OID, or there are no OID bytes to write. The same check guards BER
			// encoding below.
			if (dataPresent && (special & ASN1.UNLISTED_OID) == 0 && transformation == null)
			{
				System.String message = "No OID for this transformation.";
				throw new ASN_Exception(message);
			}
			return base.derEncode(containers, index, output, offset);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int berEncodeUpdate(ASN1Container[] containers, int index, byte[] output, int offset)
		{
			if (dataPresent && (special & ASN1.UNLISTED_OID) == 0 && transformation == null)
			{
				System.String message = "No OID for this transformation.";
				throw new ASN_Exception(message);
			}
			return base.berEncodeUpdate(containers, index, output, offset);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void  setEntryEmpty()
		{
			base.setEntryEmpty();
			// The transformation is cleared together with the entry, so a later encode of an
			// emptied container cannot reuse the old name.
			transformation = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int berDecodeUpdate(ASN1Template template, int index, byte[] input, int offset, int length)
		{
			int result = base.berDecodeUpdate(template, index, input, offset, length);
			// The name is looked up only once decoding is complete, and only within the
			// startIndex..endIndex range of OIDList. A match that is not found leaves
			// transformation null.
			if ((state & COMPLETE) != 0 && (special & ASN1.UNLISTED_OID) == 0)
			{
				transformation = OIDList.getTrans(data, dataOffset, dataLen, startIndex, endIndex);
			}
			return result;
		}
		
		/// <summary>
		/// data holds the OID content bytes from offset for len bytes. Unless special has
		/// UNLISTED_OID, they are looked up in OIDList between start and end for the transformation
		/// name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OIDContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int start, int end) : base(special, present, optionTag, ASN1.OBJECT_ID)
		{
			startIndex = start;
			endIndex = end;
			if (data == null)
			{
				return;
			}
			addData(data, offset, len, true, true);
			if ((this.special & ASN1.UNLISTED_OID) == 0)
			{
				transformation = OIDList.getTrans(data, offset, len, start, end);
			}
		}

		public override bool sameType(ASN1Container asnc)
		{
			return asnc is OIDContainer;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ASN1Container getBlankCopy()
		{
			// Start and end of -1 make later lookups search the whole OIDList table.
			return new OIDContainer(special, true, optionTag, null, 0, 0, - 1, - 1);
		}
	}
}
