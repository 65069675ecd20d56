/*
 * Refills the list with the reader's sensors and I/Os each time the control is shown; hiding it
 * leaves the list unchanged.
 */
using System.Windows.Forms;

using NurApiDotNet;

namespace RFID_Demo
{
    public partial class Sensors : UserControl, ISubForm
    {
        public Sensors()
        {
            InitializeComponent();
        }

        public void OnVisibility(bool show)
        {
            if (!show) return;
            checkedListBox1.Items.Clear();
            checkedListBox1.Items.AddRange(NurWatcher.I.Nur.GetSensorsAndIOs());
        }

    }
}
