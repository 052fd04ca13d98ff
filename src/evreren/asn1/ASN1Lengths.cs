/*
 * Computes the sizes of the tag and length fields of BER/DER encodings, and writes and reads those
 * fields. The get...Len methods tell callers how many bytes a field will take, so a buffer can be
 * sized first. The write methods then fill it big-endian at a given offset and return the byte
 * count. determineLength and determineLengthLen parse a length field that is already in a buffer.
 */
namespace com.evreren.asn1
{
    public class ASN1Lengths
    {

        /// <summary>
        /// Counts the bytes of the tag value read as unsigned, with a minimum of one: 0x30 gives 1,
        /// 0xBF22 gives 2, and a negative value gives 4.
        /// </summary>
        public static int getTagLen(int i)
        {
            int j = 1;
            while (true)
            {
                i = (int) (((uint) i) >> 8);
                if (i == 0)
                {
                    break;

                }
                j++;
            }
            return j;
        }

        /// <summary>
        /// Lengths up to 127 use the one-byte short form. Larger lengths take one prefix byte plus
        /// one to four value bytes, so 300 gives 3 (82 01 2C) and a negative value gives 1.
        /// </summary>
        public static int getLengthLen(int i)
        {
            int j = 1;
            if (i > 127)
            {
                j++;
                if (i > 255)
                {
                    j++;
                    if (i > 65535)
                    {
                        j++;
                        if (i > 16777215)
                        {
                            j++;
                        }
                    }
                }
            }
            return j;
        }

        public static int writeTag(byte[] buffer, int i, int j)
        {
            int k = getTagLen(j);
            for (int l = (i + k) - 1; l >= i; l--)
            {
                buffer[l] = (byte) (sbyte) (j & 0xff);
                j = (int) (((uint) j) >> 8);
            }
            return k;
        }

        public static int writeLength(byte[] buffer, int i, int j)
        {
            int k = getLengthLen(j);
            int l = k;
            if (k > 1)
            {
                // In the long form the prefix byte is 0x80 plus the number of value bytes that
                // follow, and k is then cut to that number.
                buffer[i++] = (byte) (sbyte) (128 | (k - 1));
                k--;
            }
            for (int i1 = (i + k) - 1; i1 >= i; i1--)
            {
                buffer[i1] = (byte) (sbyte) (j & 0xff);
                j = (int) (((uint) j) >> 8);
            }
            return l;
        }

        public static int determineLength(byte[] buffer, int i)
        {
            int j = buffer[i];
            // A first byte of 0x81 to 0x84 announces 1 to 4 big-endian length bytes. 0x80 means an
            // indefinite length, returned as -1. Any other first byte is itself the length.
            switch (j)
            {
                case 129:
                    return buffer[i + 1];

                case 130:
                    int k = buffer[i + 1] << 8;
                    k |= buffer[i + 2];
                    return k;

                case 131:
                    k = buffer[i + 1] << 16;
                    k |= buffer[i + 2] << 8;
                    k |= buffer[i + 3];
                    return k;

                case 132:
                    k = buffer[i + 1] << 24;
                    k |= buffer[i + 2] << 16;
                    k |= buffer[i + 3] << 8;
                    k |= buffer[i + 4];
                    // Four bytes whose top bit is set become negative in an int and are rejected.
                    if (k < 0)
                    {
                        string s = "Invalid length encoding.";
                        throw new ASN_Exception(s);
                    }
                    return k;

                case 128:
                    return -1;
            }
            
            return (j);
        }

        /// <summary>
        /// Gives the bytes the length field at i takes, prefix byte included; 0x80 and the short
        /// forms take one.
        /// </summary>
        public static int determineLengthLen(byte[] buffer, int i)
        {
            int j = buffer[i];
            switch (j)
            {
                case 129:
                    return 2;

                case 130:
                    return 3;

                case 131:
                    return 4;

                case 132:
                    return 5;

                case 128:
                    break;
            }
            
            return 1;
        }
    }
}
