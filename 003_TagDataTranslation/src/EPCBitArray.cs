/*
 * Holds tag data as a bit string for the EPC encoder and decoder. Bytes are bit-reversed on load,
 * so bit index 0 is the first byte's most significant bit and the indices run through the data in
 * reading order. The Insert and Extract methods move a ref index past each field they write or
 * read, most significant bit first, so successive calls walk the fields in order. Reading past
 * BitLength throws.
 */
using System;
using System.Text;

namespace DortaLix
{
    //
    // Bit array of tag data; bit n is bit (n % 8) of byte n / 8 (LSB first) until SwapBits turns the bytes over
    //
    public class EPCBitArray
    {
        public byte[]               BitData;
        public int                  BitLength;

        // the data is padded to whole 16-bit words, as in the EPC memory bank
        public EPCBitArray(int bitCount)
        {
            BitLength   = bitCount;
            // 96 bits give (96 + 15) / 16 * 2 = 12 bytes; 198 bits give 26 bytes while BitLength
            // stays at 198.
            BitData     = new byte[(bitCount + 15) / 16 * 2];
        }

        public EPCBitArray(byte[] data)
        {
            SetData(data, data.Length);
        }

        public void                 SetData(byte[] bytes, int bytesLen)
        {
            BitLength   = bytesLen * 8;
            BitData     = new byte[bytesLen];

            for (int i = 0; i < bytesLen; i++)
                BitData[i] = SwapBits(bytes[i]);
        }

        public static byte          SwapBits(byte val)
        {
            int res = 0;

            // 0x01 becomes 0x80, and 0xC0 becomes 0x03.
            for (int i = 0; i < 8; i++)
                res |= ((val >> i) & 1) << (7 - i);

            return (byte)res;
        }

        public void                 InsertIntInc(ref int index, ulong val, int bits)
        {
            for (int b = bits - 1; b >= 0; b--, index++)
            {
                // Bits are only ever set and never cleared, so the range being written must start
                // as zeros, as it does in a new array.
                if (((val >> b) & 1) != 0)
                    BitData[index >> 3] |= (byte)(1 << (index & 7));
            }
        }

        public ulong                ExtractIntInc(ref int index, int bits)
        {
            ulong val = 0;

            for (int b = 0; b < bits; b++, index++)
            {
                if (index >= BitLength)
                    throw new EPCTagEngineException("Data content too short", EPCTagEngineException.Error_DataTooShort);

                // Reading the bits 1, 0, 1 from the index gives 5.
                val <<= 1;
                if ((BitData[index >> 3] & (1 << (index & 7))) != 0)
                    val |= 1;
            }

            return val;
        }

        public void                 InsertString7BitInc(ref int index, StringBuilder str)
        {
            // Only the low seven bits of each character are written.
            for (int i = 0; i < str.Length; i++)
                InsertIntInc(ref index, str[i], 7);
        }

        public void                 InsertCage8BitInc(ref int index, StringBuilder str)
        {
            for (int i = 0; i < str.Length; i++)
                InsertIntInc(ref index, str[i], 8);
        }

        public void                 ExtractString7BitInc(ref int index, int bits, ref StringBuilder str)
        {
            ExtractStringInc(ref index, bits, 7, str);
        }

        public void                 ExtractCage8BitInc(ref int index, int bits, ref StringBuilder str)
        {
            ExtractStringInc(ref index, bits, 8, str);
        }

        // reads characters of charBits bits up to the first zero one; the index moves over the whole segment
        private void                ExtractStringInc(ref int index, int bits, int charBits, StringBuilder str)
        {
            // end is fixed first, so the index still lands at the segment's end after a zero
            // character or after leftover bits too few for a character. For example, 140 bits hold
            // up to 20 seven-bit characters.
            int end = index + bits;
            str.Length = 0;

            while (index + charBits <= end)
            {
                char ch = (char)ExtractIntInc(ref index, charBits);
                if (ch == 0)
                    break;
                str.Append(ch);
            }

            index = end;
        }

        public byte[]               ExtractBytes(int bitOffset, int bits)
        {
            // bitOffset is passed by value, so the caller's offset doesn't move, and any bits
            // beyond the last whole byte are dropped.
            byte[] bytes = new byte[bits / 8];

            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)ExtractIntInc(ref bitOffset, 8);

            return bytes;
        }

        // bits of the data once its bytes are swapped (as BuildData leaves them)
        public StringBuilder        GetBitString()
        {
            StringBuilder str = new StringBuilder();

            foreach (byte val in BitData)
                str.Append(Convert.ToString(val, 2).PadLeft(8, '0'));

            // Each stored byte prints high bit first, and cutting the string to BitLength drops
            // the word padding.
            str.Length = BitLength;
            return str;
        }
    }
}
