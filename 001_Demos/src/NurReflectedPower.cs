/*
 * Polls the reader's reflected power every 500 ms while the screen is visible and shows it in dBm.
 * Update stores the reader and enables the control only when it is ready. OnVisibility starts and
 * stops the timer.
 */
using System;
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_Demo
{
    // Measures and shows the reader's reflected power while the screen is visible.
    public class NurReflectedPower : UserControl
    {
        private RfidReader hNur;
        private readonly Label powerText = new Label();
        private readonly Timer timer = new Timer();

        public NurReflectedPower()
        {
            powerText.Name = "reflPowerText";
            powerText.Dock = DockStyle.Top;
            powerText.Font = new System.Drawing.Font(Font.FontFamily, 14F);
            powerText.Height = 40;
            Controls.Add(powerText);
            timer.Interval = 500;
            // A Windows Forms timer ticks on the UI thread, so Measure can set the label directly.
            timer.Tick += (s, e) => Measure();
        }

        public void Update(RfidReader hNur)
        {
            this.hNur = hNur;
            Enabled = hNur != null && hNur.IsReadyToRock();
        }

        public void OnVisibility(bool show)
        {
            timer.Enabled = show;
        }

        public void Measure()
        {
            try
            {
                NurApi.ReflectedPowerInfo info = hNur.GetReflectedPower();
                double dBm = 20 * Math.Log10(Math.Sqrt((double)info.iPart * info.iPart + (double)info.qPart * info.qPart) / info.div);
                powerText.Text = String.Format("Reflected power: {0:0.0} dBm", dBm);
            }
            catch (Exception)
            {
                // Any exception, including a null reader before Update has run, shows a dash
                // instead of a number.
                powerText.Text = "Reflected power: -";
            }
        }
    }
}
