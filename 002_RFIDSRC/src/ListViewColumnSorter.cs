/*
 * Orders ListView items by the text of the SortColumn sub-item, compared case-insensitively or as
 * numbers. The result is negated for descending order, and with Order None every pair compares
 * equal.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace RFID_LIB
{
    // Compares ListView items by the text of one sub-item, as text or as numbers
    public class ListViewColumnSorter : IComparer
    {
        public enum SortType { Text, Number }

        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.None;
        public SortType Type { get; set; } = SortType.Text;

        public int Compare(object x, object y)
        {
            // SortColumn must be a valid sub-item index for every item, or the indexer throws.
            string a = ((ListViewItem)x).SubItems[SortColumn].Text;
            string b = ((ListViewItem)y).SubItems[SortColumn].Text;

            int r = Type == SortType.Number ? Number(a).CompareTo(Number(b)) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);

            if (Order == SortOrder.Ascending)
                return r;
            if (Order == SortOrder.Descending)
                return -r;
            return 0;
        }

        static double Number(string s)
        {
            double d;
            // Trailing percent signs and spaces are removed before parsing with the invariant
            // culture, and text that still fails counts as 0. For example, "12.5 %" is 12.5 and
            // "n/a" is 0.
            double.TryParse(s.TrimEnd('%', ' '), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            return d;
        }
    }
}
