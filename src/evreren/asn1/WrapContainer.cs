namespace com.evreren.asn1
{
	public partial class WrapContainer:ASN1Container
	{
		/// <summary>******************************************************************
		/// Need internal method to check whether indefinite length definite length
		/// formerly called only to check decode wrap complete
		/// </summary>
		/// <throws>  ASN_Exception </throws>
		private int checkDecodeWrapComplete(ASN1Template asnt, byte[] barr, int i1, int i2)
		{
			// A positive theLength means a definite length with bytes still outstanding, so there
			// is no end marker to check yet. Zero means every definite-length byte has been
			// consumed.
			if (theLength > 0)
				return 0;
			else if (theLength == 0)
			{
				state = COMPLETE;
				return 0;
			}
			
			// The low bits of state count the end-of-contents zero bytes still expected. Each 00
			// 00 pair closes one indefinite-length level.
			int numZeroesNeeded = (state & ZEROES_MASK);
			if (numZeroesNeeded == 0)
			{
				state = COMPLETE;
				return 0;
			}
			else
			{
				// With no bytes available, decoding pauses and resumes on the next call rather
				// than failing.
				if (i2 < 1)
				{
					state |= CANNOT_CONTINUE;
					return 0;
				}
				
				// With nothing buffered and a nonzero next byte, this is not an end marker, so
				// nothing is consumed.
				if (asnt.tagAndLenLen == 0 && barr[i1] != 0)
					return 0;
				
				int startData = i1, extra;
				// placeTagAndLen may take only part of the pair and set CANNOT_CONTINUE. The bytes
				// it took are still reported as consumed.
				extra = placeTagAndLen(asnt, barr, i1, i2);
				i1 += extra;
				if ((state & CANNOT_CONTINUE) != 0)
					return i1 - startData;
				
				i2 -= extra;
				// Anything other than 00 00 where an end marker is due is rejected.
				if (asnt.tagAndLen[0] == 0 && asnt.tagAndLen[1] == 0)
				{
					// One pair was consumed, so the count in state drops by two and the buffer is
					// cleared for the next marker.
					state -= 2;
					numZeroesNeeded -= 2;
					asnt.tagAndLenLen = 0;
					if (numZeroesNeeded == 0)
					{
						state = COMPLETE;
						return i1 - startData;
					}
					// Recursion consumes further markers for nested levels. For example, a count
					// of 4 needs two 00 00 pairs.
					i1 += checkDecodeWrapComplete(asnt, barr, i1, i2);
					if (((state & COMPLETE) != 0) || ((state & CANNOT_CONTINUE) != 0))
						return i1 - startData;
					else
						throw new ASN_Exception("Improper ending to indefinite length.");
				}
				else
					throw new ASN_Exception("Improper ending to indefinite length.");
			}
		}
		private int wrapType;
		private int unusedBits;
		private ASN1Container internalContainer;
		/// <summary>******************************************************************
		/// Adds a new container.
		/// For handling compound types.
		/// </summary>
		/// <throws>  ASN_Exception </throws>
		public virtual void  addContainer(ASN1Container asnc)
		{
			// Only one inner container is held, so a later call replaces it. After noMoreData it
			// throws instead.
			if ((state & OF_NO_MORE_CONTAINERS) != 0)
				throw new ASN_Exception("Method noMoreData for WrapContainer has been called.");
			internalContainer = asnc;
		}
		
		public override void  noMoreData()
		{
			state |= OF_NO_MORE_CONTAINERS;
		}
		
		public virtual ASN1Container getContainer()
		{
			return internalContainer;
		}

		/// <summary>******************************************************************
		/// adds new data for decoding
		/// </summary>
		/// <param name="barr">--byte array
		/// </param>
		/// <param name="i1">--beginning index
		/// </param>
		/// <param name="i2">--end index
		/// </param>
		/// <param name="b">--no more data boolean
		/// </param>
		/// <exception cref="ASN_Exception"> </exception>
		public virtual void  addNewData(byte[] barr, int i1, int i2, bool b)
		{
			throw new ASN_Exception("A WrapContainer cannot accept new data through this method.");
		}
		
		
		/********************  template methods  **********************/
		/// <summary>******************************************************************
		/// does any necessary setup before der encoding begins
		/// </summary>
		internal override int derEncodeInit(ASN1Container[] asncarr, int i)
		{
			bool present = true;
			dataLen = 0;
			setTag();
			if (dataPresent == present)
				dataLen += internalContainer.derEncodeInit(null, 0);
			else
				return dataNotPresent(false, null, 0);
			
			theLength = dataLen;
			// The unused-bits byte counts as content. For example, an inner size of 5 gives a
			// content length of 6.
			if (wrapType == 768)
				theLength++;
			//handle the new unused-bits byte as part of the data length
			int totLen = ASN1Lengths.getTagLen(theTag) + theLength + ASN1Lengths.getLengthLen(theLength);
			// With explicitTag at -1 there is no outer tag. Otherwise the whole inner encoding
			// becomes the explicit tag's content.
			if (explicitTag == - 1)
				return totLen;
			else
			{
				explicitLength = totLen;
				return ASN1Lengths.getTagLen(explicitTag) + explicitLength + ASN1Lengths.getLengthLen(totLen);
			}
		}
		
		/// <summary>******************************************************************
		/// Encodes data and returns encoding to user
		/// </summary>
		internal override int derEncode(ASN1Container[] asncarr, int i1, byte[] barr, int i2)
		{
			int startLen = i2;
			i2 += base.derEncode(asncarr, i1, barr, i2);
			if (!dataPresent)
				return i2 - startLen;
			// The unused-bits byte sits between the header and the inner encoding, and is always
			// written as zero.
			if (wrapType == 768)
			{
				barr[i2] = (byte) (0);
				i2++;
			}
			i2 += internalContainer.derEncode(asncarr, i1, barr, i2);
			return i2 - startLen;
		}
		
		/// <summary>******************************************************************
		/// Inits for berEncode.
		/// </summary>
		/// <param name="i">--is index that points one past last byte not to be encoded.
		/// </param>
		internal override void  berEncodeInit(ASN1Container[] asncarr, int i)
		{
			base.berEncodeInit(asncarr, i);
			internalContainer.berEncodeInit(null, 0);
		}
		
		
		/// <summary>******************************************************************
		/// Writes tag and length field to buffer.
		/// returns the amount of tag and length data written to the buffer.
		/// </summary>
		protected internal override int writeTagBER(byte[] barr, int i)
		{
			int startData = i;
			i += base.writeTagBER(barr, i);
			// In BER the unused-bits byte goes out with the header, and is skipped when theLength
			// is 0.
			if (wrapType == 768 && theLength != 0)
			{
				barr[i] = (byte) (0);
				//the unused bits byte.
				i++;
			}
			return i - startData;
		}
		
		/// <summary>******************************************************************
		/// Writes data to buffer.
		/// </summary>
		/// <param name="i2">--is index of first space to be filled in buffer.</param>
		/// <returns> returns the amount of data written to the buffer.
		/// </returns>
		protected internal override int writeDataBER(ASN1Container[] asncarr, int i1, byte[] barr, int i2)
		{
			int startData = i2;
			i2 += internalContainer.berEncodeUpdate(null, 0, barr, i2);
			// The inner container may need several update calls. NO_MORE_DATA is set only once it
			// reports complete.
			if (!internalContainer.isComplete())
				return i2 - startData;
			state |= NO_MORE_DATA;
			return i2 - startData;
		}

		
		/// <summary>****************** decoding *****************************</summary>
		/// <summary>******************************************************************
		/// inits for decoding
		/// </summary>
		internal override void  initializeForDecode()
		{
			base.initializeForDecode();
			internalContainer.initializeForDecode();
			// -1 marks the unused-bits byte as not yet read, so berDecodeData reads it before
			// anything else.
			if (wrapType == 768)
				unusedBits = - 1;
			else
				unusedBits = 0;
		}
		
		/// <summary>******************************************************************
		/// inner method that does decoding, should be called by berDecode() wrapper
		/// method.
		/// </summary>
		/// <param name="i2">     index on barr where data begins
		/// </param>
		/// <param name="i3">     amount of data available on barr
		/// </param>
		/// <param name="b">is the data guaranteed to be limited to this
		/// instance of the Decode call?
		/// </param>
		/// <throws>  ASN_Exception </throws>
		protected internal override int berDecodeData(ASN1Template asnt, int i1, byte[] barr, int i2, int i3, bool b)
		{
			int startIndex = i2;
			if (unusedBits == - 1)
			{
				unusedBits = (sbyte) barr[i2];
				i2++;
				i3--;
				if (theLength > 0)
					theLength--;
			}
			int tempAmt = checkDecodeWrapComplete(asnt, barr, i2, i3);
			if (((state & COMPLETE) != 0) || ((state & CANNOT_CONTINUE) != 0))
				return i2 + tempAmt - startIndex;
			tempAmt = internalContainer.berDecodeUpdate(asnt, i1, barr, i2, i2 + i3);
			// Only definite lengths count down here. Indefinite lengths end on 00 00 markers.
			if (theLength > 0)
				theLength -= tempAmt;
			// If the inner element needs more input, pause and report only what was consumed.
			if ((internalContainer.state & COMPLETE) == 0)
			{
				state |= CANNOT_CONTINUE;
				return i2 + tempAmt - startIndex;
			}
			i2 += tempAmt;
			i3 -= tempAmt;
			i2 += checkDecodeWrapComplete(asnt, barr, i2, i3);
			if (((state & COMPLETE) != 0) || ((state & CANNOT_CONTINUE) != 0))
				return i2 - startIndex;
			else
			{
				// If end markers are still pending, flag the container so the next call resumes
				// the check.
				state |= CANNOT_CONTINUE;
				return i2 - startIndex;
			}
		}
		
		/// <summary>
		/// Encodes inner inside a wrapType value, e.g. ASN1.OCTET_STRING or ASN1.BIT_STRING.
		/// </summary>
		public WrapContainer(int special, bool present, int optionTag, int wrapType, ASN1Container inner) : base(special, present, optionTag, wrapType)
		{
			this.wrapType = wrapType;
			internalContainer = inner;
		}

		public override bool sameType(ASN1Container asnc)
		{
			// Any WrapContainer matches, whatever its wrapType or inner container.
			if (asnc is WrapContainer)
				return true;
			else
				return false;
		}
		
		/// <summary>******************************************************************
		/// Returns a blank copy of the class.
		/// </summary>
		public override ASN1Container getBlankCopy()
		{
			// The copy reuses the same wrapType and holds a blank copy of the inner container.
			return new WrapContainer(special, true, optionTag, wrapType, internalContainer == null ? null : internalContainer.getBlankCopy());
		}
	}
}
