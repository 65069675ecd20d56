/*
 * A ListView that paints double-buffered and can show the Windows sort arrow on one column header.
 * SetSortIcon gets the list's header control, then for each column reads the header item's format,
 * clears both arrow flags, sets the flag matching the order on the chosen column, and writes the
 * format back.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RFID_LIB
{
    // Double-buffered ListView with a sort arrow in the column header
    public class DbListView : ListView
    {
        public DbListView()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Win32 values for the list-view and header messages and for the header's format flags.
        /// </summary>
        const int LVM_GETHEADER = 0x101F;
        const int HDM_GETITEM = 0x120B;
        const int HDM_SETITEM = 0x120C;
        const int HDI_FORMAT = 0x0004;
        const int HDF_SORTDOWN = 0x0200;
        const int HDF_SORTUP = 0x0400;

        /// <summary>
        /// Laid out field for field like the Win32 HDITEM, so SendMessage can pass it by reference;
        /// only mask and fmt are used here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct HDITEM
        {
            public int mask, cxy;
            public IntPtr pszText, hbm;
            public int cchTextMax, fmt;
            public IntPtr lParam;
            public int iImage, iOrder, type;
            public IntPtr pvFilter;
            public int state;
        }

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

        public void SetSortIcon(int column, SortOrder order)
        {
            // Header messages exist on Windows only
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || !IsHandleCreated)
                return;

            IntPtr header = SendMessage(Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            for (int i = 0; i < Columns.Count; i++)
            {
                HDITEM item = new HDITEM();
                // The mask makes the get and set touch only the format, leaving text, width and
                // image as they are.
                item.mask = HDI_FORMAT;
                SendMessage(header, HDM_GETITEM, (IntPtr)i, ref item);

                // Both arrows are cleared on every column, so at most one column shows an arrow,
                // and SortOrder.None leaves none.
                item.fmt &= ~(HDF_SORTDOWN | HDF_SORTUP);
                if (i == column && order == SortOrder.Ascending)
                    item.fmt |= HDF_SORTUP;
                else if (i == column && order == SortOrder.Descending)
                    item.fmt |= HDF_SORTDOWN;

                SendMessage(header, HDM_SETITEM, (IntPtr)i, ref item);
            }
        }
    }
}
