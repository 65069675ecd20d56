/*
 * Converts tag bytes, which are big-endian, to and from 32-bit integers, and formats bytes as hex.
 */
using System;

namespace RFID_Demo
{
    // Conversions between the tag's big-endian words and the system's integers.
    public static class Util
    {
        /// <summary>
        /// Only the first four bytes count: {0x12, 0x34} gives 0x1234.
        /// </summary>
        public static UInt32 ConvertBigEndiaToSystemEndia(byte[] bytes)
        {
            UInt32 value = 0;
            for (int i = 0; i < 4 && i < bytes.Length; i++)
                value = (value << 8) | bytes[i];
            return value;
        }

        public static byte[] ConvertToBigEndiaBytes(UInt32 value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        public static string ToHex(byte[] bytes)
        {
            // Null gives an empty string, and {0x0A, 0xFF} gives 0AFF.
            return bytes == null ? "" : BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
