/*
 * Text helpers for the EPC engine. They cover decimal and hex parsing that throws
 * EPCTagEngineException on a bad character or on decimal overflow, escaping of the URI-reserved
 * characters as %XX and back, and the GS1 check digit.
 */
using System;
using System.Text;

namespace DortaLix
{
    public static class EPCUtil
    {
        // characters of the GS1 7-bit set that the EPC URIs escape
        private const string        URI_ESCAPED     = "\"%&/<>?";

        public static ulong         strtou64(StringBuilder str)
        {
            ulong val = 0;

            for (int i = 0; i < str.Length; i++)
            {
                int digit = str[i] - '0';

                if (digit < 0 || digit > 9)
                    throw new EPCTagEngineException("String contains un-encodable characters", EPCTagEngineException.Error_UnencodableChars);

                // Rejects any step that would pass ulong.MaxValue: 18446744073709551615 parses but
                // 18446744073709551616 throws. An empty string gives 0.
                if (val > (ulong.MaxValue - (ulong)digit) / 10)
                    throw new EPCTagEngineException("Number is too large", EPCTagEngineException.Error_NumberTooLarge);

                val = val * 10 + (ulong)digit;
            }

            return val;
        }

        public static long          hexstrtol(StringBuilder str)
        {
            long val = 0;

            for (int i = 0; i < str.Length; i++)
            {
                // Digits of either case are accepted, so "1F" gives 31.
                int digit = "0123456789ABCDEF".IndexOf(Char.ToUpperInvariant(str[i]));

                if (digit < 0)
                    throw new EPCTagEngineException("String contains un-encodable characters", EPCTagEngineException.Error_UnencodableChars);

                val = (val << 4) | (long)digit;
            }

            return val;
        }

        public static void          EscapeString7Bit(StringBuilder input, ref StringBuilder output)
        {
            output.Length = 0;

            for (int i = 0; i < input.Length; i++)
            {
                // Each such character is written as % and two uppercase hex digits, so "a/b"
                // becomes "a%2Fb".
                if (URI_ESCAPED.IndexOf(input[i]) >= 0)
                    output.AppendFormat("%{0:X2}", (int)input[i]);
                else
                    output.Append(input[i]);
            }
        }

        public static void          UnescapeString7Bit(StringBuilder input, ref StringBuilder output)
        {
            output.Length = 0;

            for (int i = 0; i < input.Length; i++)
            {
                // A % without two hex digits after it is copied as it is, while "%2F" becomes "/".
                if (input[i] == '%' && i + 2 < input.Length && Uri.IsHexDigit(input[i + 1]) && Uri.IsHexDigit(input[i + 2]))
                {
                    output.Append((char)hexstrtol(new StringBuilder(input.ToString(i + 1, 2))));
                    i += 2;
                }
                else
                {
                    output.Append(input[i]);
                }
            }
        }

        // GS1 check digit: weights 3 and 1 alternate from the rightmost digit
        public static int           CalculateGTINChecksum(StringBuilder digits)
        {
            int sum = 0;

            for (int i = 0; i < digits.Length; i++)
                sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);

            // For the digits "12": 2 × 3 + 1 × 1 = 7, so the check digit is 3. A sum ending in 0
            // gives 0, not 10.
            return (10 - sum % 10) % 10;
        }
    }
}
