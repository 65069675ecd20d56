// STAND-IN: not the Be.Windows.Forms.HexBox library; a small hex text box with the members this
// project calls (SubFormWriteTag, FormChangeEPC: FixedSizeInBytes, MaxSizeInBytes, Value, and the TextBox's own
// Text/TextChanged and layout properties).
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    // A TextBox that holds bytes as hex digits ("0A1B2C", spaces allowed). Typing accepts only hex
    // digits and control keys; lowercase digits are shown in uppercase.
    public class HexBox : TextBox
    {
        int fixedSize, maxSize;

        public HexBox()
        {
            CharacterCasing = CharacterCasing.Upper;
        }

        // When > 0, Value always has exactly this many bytes (zero-padded at the end, or cut).
        public int FixedSizeInBytes
        {
            get { return fixedSize; }
            set { fixedSize = Math.Max(0, value); UpdateMaxLength(); }
        }

        // When > 0, Value has at most this many bytes.
        public int MaxSizeInBytes
        {
            get { return maxSize; }
            set { maxSize = Math.Max(0, value); UpdateMaxLength(); }
        }

        // The bytes the text spells. Characters that are not hex digits are skipped and a last odd
        // digit (half a byte still being typed) is left out. Setting writes the bytes as uppercase hex.
        public byte[] Value
        {
            get
            {
                var bytes = new List<byte>();
                int high = -1;
                foreach (char c in Text)
                {
                    int d = HexDigit(c);
                    if (d < 0) continue;
                    if (high < 0) high = d;
                    else { bytes.Add((byte)(high << 4 | d)); high = -1; }
                }
                return Fit(bytes.ToArray());
            }
            set
            {
                byte[] bytes = Fit(value ?? new byte[0]);
                var sb = new StringBuilder(bytes.Length * 2);
                foreach (byte b in bytes) sb.Append(b.ToString("X2"));
                Text = sb.ToString();
            }
        }

        byte[] Fit(byte[] bytes)
        {
            int length = bytes.Length;
            if (maxSize > 0) length = Math.Min(length, maxSize);
            if (fixedSize > 0) length = fixedSize;
            if (length == bytes.Length) return bytes;
            var fitted = new byte[length];
            Array.Copy(bytes, fitted, Math.Min(length, bytes.Length));
            return fitted;
        }

        void UpdateMaxLength()
        {
            int limit = fixedSize > 0 ? fixedSize : maxSize;
            MaxLength = limit > 0 ? limit * 2 : 32767;
        }

        static int HexDigit(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            return -1;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && HexDigit(e.KeyChar) < 0)
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
