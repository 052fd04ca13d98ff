/*
 * Drives DER encoding and incremental BER encoding and decoding over a flat array of containers. A
 * constructed entry is followed by its nested entries and closed by an entry whose theTag is -1.
 * Each loop hands a top-level entry the whole array and its own index, then uses findLastIndex to
 * jump past its end marker. In each mode the Init call comes before the Update or encode calls.
 * The BER loops skip entries already marked COMPLETE, so a repeated Update call resumes where the
 * last one stopped, and completed records when every entry has finished.
 */
namespace com.evreren.asn1
{
    public class ASN1Template
    {
        internal ASN1Container[] asn1Def;
        internal int numberOfEntries;
        internal byte[] tagAndLen;
        internal int tagLen;
        internal int tagAndLenLen;
        private bool completed;

        public ASN1Template(ASN1Container[] asncarr)
        {
            numberOfEntries = asncarr.Length;
            asn1Def = asncarr;
        }

        /// <summary>
        /// Returns the sum of the encoded sizes reported by the top-level entries.
        /// </summary>
        public virtual int derEncodeInit()
        {
            completed = false;
            int i = 0;
            int j = 0;
            for (; i < numberOfEntries; i++)
            {
                j += asn1Def[i].derEncodeInit(asn1Def, i);
                if (asn1Def[i].aConstructed)
                {
                    i = findLastIndex(asn1Def, i);
                }
            }
            return j;
        }

        /// <summary>
        /// Writes each top-level entry from offset i and returns the byte count; a null or empty
        /// buffer raises ASN_Exception.
        /// </summary>
        public virtual int derEncode(byte[] buffer, int i)
        {
            if (buffer == null)
            {
                string s = "Passed in byte array in null in ASN1Template.";
                throw new ASN_Exception(s);
            }
            if (buffer.Length == 0)
            {
                string s1 = "Passed in byte array in null in ASN1Template.";
                throw new ASN_Exception(s1);
            }

            int j = 0;
            int k = i;
            for (; j < numberOfEntries; j++)
            {
                i += asn1Def[j].derEncode(asn1Def, j, buffer, i);
                if (asn1Def[j].aConstructed)
                {
                    j = findLastIndex(asn1Def, j);
                }
            }
            completed = true;
            return i - k;
        }

        public virtual void berEncodeInit()
        {
            completed = false;
            for (int i = 0; i < numberOfEntries; i++)
            {
                asn1Def[i].berEncodeInit(asn1Def, i);
                if (asn1Def[i].aConstructed)
                {
                    i = findLastIndex(asn1Def, i);
                }
            }
        }

        public virtual int berEncodeUpdate(byte[] buffer, int i)
        {
            int j = 0;
            int k = i;
            for (; j < numberOfEntries; j++)
            {
                if ((asn1Def[j].state & ASN1Container.COMPLETE) != 0)
                {
                    continue;
                }
                i += asn1Def[j].berEncodeUpdate(asn1Def, j, buffer, i);
                // An unfinished entry waits for more data, and stopping here keeps later entries
                // from being written ahead of it.
                if ((asn1Def[j].state & ASN1Container.COMPLETE) == 0)
                {
                    break;
                }
                if (asn1Def[j].aConstructed)
                {
                    j = findLastIndex(asn1Def, j);
                }
            }
            // completed is set only when the loop ran past the last entry without breaking.
            if (j >= numberOfEntries)
            {
                completed = true;
            }
            return i - k;
        }

        public virtual int berEncodeFinal(byte[] buffer, int i)
        {
            int j = 0;
            int k = i;
            for (; j < numberOfEntries; j++)
            {
                if ((asn1Def[j].state & ASN1Container.COMPLETE) != 0)
                {
                    continue;
                }
                // Marks every unfinished entry, nested ones included, as having no more data to
                // come.
                asn1Def[j].state |= ASN1Container.NO_MORE_DATA;
            }

            // This pass has no early exit, so after it completed is always set.
            j = 0;
            for (; j < numberOfEntries; j++)
            {
                if ((asn1Def[j].state & ASN1Container.COMPLETE) != 0)
                {
                    continue;
                }
                i += asn1Def[j].berEncodeUpdate(asn1Def, j, buffer, i);
                if (asn1Def[j].aConstructed)
                {
                    j = findLastIndex(asn1Def, j);
                }
            }
            if (j >= numberOfEntries)
            {
                completed = true;
            }
            return i - k;
        }

        public virtual void berDecodeInit()
        {
            completed = false;
            for (int i = 0; i < numberOfEntries; i++)
            {
                asn1Def[i].initializeForDecode();
            }
            tagAndLen = new byte[10];
            tagAndLenLen = 0;
        }

        public virtual int berDecodeUpdate(byte[] buffer, int i, int j)
        {
            int k = 0;
            int l = i;
            for (; k < numberOfEntries; k++)
            {
                if ((asn1Def[k].state & ASN1Container.COMPLETE) != 0)
                {
                    if (asn1Def[k].aConstructed)
                    {
                        k = findLastIndex(asn1Def, k);
                    }
                    continue;
                }
                // The entry receives the template, its index, the current offset and the absolute
                // end offset j + i. The bytes it consumes move i forward and shrink j.
                int i1 = asn1Def[k].berDecodeUpdate(this, k, buffer, i, j + i);
                i += i1;
                j -= i1;
                // The input ended inside this entry, so the next call resumes here.
                if ((asn1Def[k].state & ASN1Container.COMPLETE) == 0)
                {
                    break;
                }
                if (asn1Def[k].aConstructed)
                {
                    k = findLastIndex(asn1Def, k);
                }
            }
            if (k >= numberOfEntries)
            {
                completed = true;
            }
            return i - l;
        }

        public virtual void berDecodeFinal()
        {
            if (completed)
            {
                return;
            }
            
            int i = 0;
            tagAndLenLen = 0;
            for (; i < numberOfEntries; i++)
            {
                i = checkComplete(i);
                if (asn1Def[i].aConstructed)
                {
                    i = findLastIndex(asn1Def, i);
                }
            }
            completed = true;
        }

        /// <summary>
        /// Returns the index of the end marker that closes the constructed entry at i. Depth starts
        /// at 1, rises for each nested constructed entry and falls for each entry with theTag -1.
        /// For A(constructed), B(constructed), C, end, end, starting at 0 gives 4.
        /// </summary>
        internal static int findLastIndex(ASN1Container[] containers, int i)
        {
            int j = 1;
            int k = i;
            while (j > 0)
            {
                if (k >= containers.Length)
                {
                    break;
                }
                k++;
                if (containers[k].aConstructed)
                {
                    j++;
                }
                if (containers[k].theTag == -1)
                {
                    j--;
                }
            }
            return k;
        }

        /// <summary>
        /// Marks the entry empty, absent and COMPLETE, and for a constructed entry recurses over
        /// each child up to the end marker. Returns the index just after the entry, past its end
        /// marker when it is constructed.
        /// </summary>
        internal virtual int setEntryDecodeEmpty(int i)
        {
            asn1Def[i].setEntryEmpty();
            asn1Def[i].dataPresent = false;
            asn1Def[i].state = ASN1Container.COMPLETE;
            if (asn1Def[i].aConstructed)
            {
                for (i++; asn1Def[i].theTag != -1; i = setEntryDecodeEmpty(i))
                {
                }
            }
            i++;
            return i;
        }

        /// <summary>
        /// A finished primitive entry is left as it is, and an unfinished one goes to
        /// checkOptional. A constructed entry has each child checked in turn and is then marked
        /// COMPLETE. Each call returns the last index it covered, so k++ steps to the next sibling.
        /// </summary>
        internal virtual int checkComplete(int i)
        {
            int j = i;
            if (asn1Def[i].aConstructed)
            {
                j = findLastIndex(asn1Def, i);
            }
            else if (asn1Def[i].isComplete())
            {
                return j;
            }
            if (i == j)
            {
                asn1Def[i].checkOptional(this, i);
                return j;
            }
            for (int k = i + 1; k < j; k = checkComplete(k), k++)
            {
            }
            asn1Def[i].state = ASN1Container.COMPLETE;
            return j;
        }

        public virtual bool isComplete()
        {
            return completed;
        }
    }
}
