/*
 * Restricts a character string to the PrintableString set, scanning each content byte when asked
 * and throwing on the first byte outside it.
 */
namespace com.evreren.asn1
{
    public partial class PrintStringContainer : CharacterStringContainer
    {
        protected internal override void checkCharacters(bool b)
        {
            // The base check runs first, and if it marks the characters as checked, nothing more
            // is done here.
            base.checkCharacters(b);
            if (charactersChecked)
            {
                return;
            }

            // With b false, no bytes are examined.
            if (b)
            {
                int i = dataOffset;
                for (; i < dataLen + dataOffset; i++)
                {
                    // Lowercase letters, uppercase letters and space pass at once.
                    if ((sbyte)data[i] > 96 && (sbyte)data[i] < 123)
                    {
                        continue;
                    }

                    if ((sbyte)data[i] > 64 && (sbyte)data[i] < 91)
                    {
                        continue;
                    }

                    if ((sbyte)data[i] == 32)
                    {
                        continue;
                    }

                    // Of the rest, only codes 39 to 63 other than 42, 59, 60 and 62 pass, which
                    // are ' ( ) + , - . / the digits : = and ?. Bytes of 128 and above are
                    // negative as sbyte and fail the first test.
                    if ((sbyte)data[i] <= 38 || (sbyte)data[i] >= 64 || (sbyte)data[i] == 42 ||
                        (sbyte)data[i] == 59 || (sbyte)data[i] == 60 || (sbyte)data[i] == 62)
                    {
                        break;
                    }
                }

                // The loop reaching the end without a break means every byte is allowed.
                if (i >= dataLen + dataOffset)
                {
                    return;
                }

                int character = data[i];
                var text =
                    new java.lang.StringBuffer().append("Invalid PrintableString character:").append((char)character)
                        .toString();
                throw new ASN_Exception(text);
            }
        }

        public PrintStringContainer(int special, bool present, int optionTag, byte[] data, int offset, int len, int minLen, int maxLen) : base(special, present, optionTag, ASN1.PRINT_STRING, 1, data, offset, len, 1, minLen, maxLen)
        {
            // Adds the INDEFINITE_LENGTH flag to whatever special the caller passed.
            this.special |= ASN1.INDEFINITE_LENGTH;
        }

        public override bool sameType(ASN1Container asnc)
        {
            var container = asnc;
            return container is PrintStringContainer;
        }

        public override ASN1Container getBlankCopy()
        {
            // Returns null if building the empty copy throws ASN_Exception.
            try
            {
                return new PrintStringContainer(special, true, optionTag, null, 0, 0, minLen, maxLen);
            }
            catch (ASN_Exception)
            {
            }

            return null;
        }
    }
}
