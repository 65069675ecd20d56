using System.Windows.Forms;

using NurApiDotNet;

namespace RFID_Demo
{
    public partial class Sensors : UserControl
    {
        public Sensors()
        {
            InitializeComponent();
        }

    }
}
