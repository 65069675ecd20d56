/*
 * Reads two 32-bit passwords out of a byte array. ParsePWD expands the bytes into a BitArray, high
 * bit first, then reads consecutive 32-bit fields with ExtractBits through a shared offset: the
 * first field becomes KillPasswd and the second AccessPasswd.
 */
using System;
using System.Collections; // For BitArray

namespace RFID_Demo
{
    public class PWDTag
    {
        public UInt32 KillPasswd;
        public UInt32 AccessPasswd;

        private byte[] _PWDData;
        public byte[] PWDData
        {
            get { return _PWDData; }
            set { _PWDData = value; }
        }

        // ----------------------------------------------
        // Read len bits starting at offset, most significant bit first,
        // and advance offset past them
        // ----------------------------------------------
        private long ExtractBits(BitArray data, ref int offset, int len)
        {
            long value = 0;
            for (int i = 0; i < len; ++i)
            {
                long bit = data.Get(offset + i) ? 1 : 0;
                // Bit i lands at position len-1-i, so the first bit read is most significant; for
                // example, len 3 and bits 1,0,1 give 5.
                value = value | (bit << (((len - 1) - i)));
                
            }
            offset += len;
            return value;
        }

        // ----------------------------------------------
        // Convert an array of bytes to a BitArray
        // ----------------------------------------------
        private BitArray ByteArrayToBitArray(byte[] bytes)
        {
            BitArray bits = new BitArray(bytes.Length * 8);
            int index = 0;
            foreach (byte b in bytes)
            {
                // Counting i down from 7 puts each byte's high bit first, which is the order
                // ExtractBits expects.
                for (int i = 7; i >= 0; --i)
                    bits.Set(index++, ((b >> i) & 1) != 0);
            }
            return bits;
        }

        public void ParsePWD(byte[] pwdData)
        {
            BitArray bits = ByteArrayToBitArray(pwdData);

            int offset = 0;

            // The input needs at least 8 bytes, or BitArray.Get throws; bytes 00 00 00 01 give
            // KillPasswd 1, and bytes after the eighth are ignored.
            KillPasswd = (UInt32)ExtractBits(bits, ref offset, 32);
            // The offset is now 32, so this reads bits 32 to 63.
            AccessPasswd = (UInt32)ExtractBits(bits, ref offset, 32);
        }
    }
}
