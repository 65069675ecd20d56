/*
 * Stops and restarts painting of a Windows Forms control by sending it WM_SETREDRAW through
 * user32, so a batch of changes is not drawn one at a time.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TranslatorLib
{
    /// <summary>
    /// Class to suspend and resume drawing of a control
    /// </summary>
    public class DrawingControl
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(System.IntPtr hWnd, int wMsg, bool wParam, int lParam);
        private const int WM_SETREDRAW = 11;

        public static void SuspendDrawing(Control ctl)
        {
            SendMessage(ctl.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(Control ctl)
        {
            SendMessage(ctl.Handle, WM_SETREDRAW, true, 0);
            // Resuming redraw alone does not repaint, so Refresh forces the control to show the
            // changes made while drawing was off.
            ctl.Refresh();
        }
    }
}
