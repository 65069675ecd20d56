/*
 * Drives a continuous-carrier test on the reader: the test type chosen in the combo picks a setup
 * byte, the channel spinner picks a channel, and the Start/Stop button toggles the test via hNur.
 * Changing region, modulation, TX level or test type stops a running test by calling the button
 * handler again, while a channel change stops and restarts it. Update must be given the reader
 * before any handler runs, since every handler uses hNur.
 */
using System;
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_Demo
{
    public partial class NurPanelTest : UserControl
    {
        /// <summary>
        /// Reader set by Update; stays null until then.
        /// </summary>
        private RfidReader hNur;
        /// <summary>
        /// Flipped only by continousCarrierBtn_Click, so calling that handler toggles the test.
        /// </summary>
        private bool continuousCarrierTestOngoing;

        public NurPanelTest()
        {
            InitializeComponent();
        }

        #region Additional events for starting and stopping test

        public event EventHandler TestStarting;
        protected virtual void OnTestStarting(EventArgs e)
        {
            var handler = TestStarting;
            if (handler != null) handler(this, e);
            // Pumps pending window messages so UI changes made by TestStarting handlers are
            // processed before the carrier starts.
            Application.DoEvents();
        }

        public event EventHandler TestStopped;
        protected virtual void OnTestStopped(EventArgs e)
        {
            var handler = TestStopped;
            if (handler != null) handler(this, e);
        }

        #endregion

        /// <summary>
        /// Enables the control only when a reader is given and reports ready; otherwise the whole
        /// panel is disabled.
        /// </summary>
        public void Update(RfidReader hNur)
        {
            this.hNur = hNur;
            if (hNur != null && hNur.IsReadyToRock())
                this.Enabled = true;
            else
                this.Enabled = false;
        }

        private void UpdateTestFreqTXT(bool visible)
        {
            // Frequency

            try
            {
                var regionInfo = hNur.GetRegionInfo();
                // Channels are 1-based, so channel 1 gives the base frequency. Example: base
                // 865700 kHz, spacing 600, channel 3 gives 865700 + 600 * 2 = 866900 kHz, shown as
                // 866.9 MHz.
                decimal freqKHz = regionInfo.baseFrequency + regionInfo.channelSpacing * (channelUD.Value - 1);
                testFreqTXT.Text = "Frequency: " + freqKHz / 1000 + " MHz";
                testFreqTXT.Visible = visible;
            }
            catch (Exception)
            {
                // Any failure reading region info just hides the label.
                testFreqTXT.Visible = false;
            }
            //LinkFrequency

            try
            {
                var linkFrequncy = hNur.LinkFrequency;
                testLinkFreqTXT.Text = "Link Frequency: " + linkFrequncy / 1000 + " kHz";
                testLinkFreqTXT.Visible = visible;
            }
            catch (Exception)
            {
                testLinkFreqTXT.Visible = false;
            }
        }

        private void regionCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (continuousCarrierTestOngoing)
                continousCarrierBtn_Click(sender, e);
            // update channel max value
            try
            {
                // Minimum is 1 from the designer, so the spinner ranges over 1 to the region's
                // channel count.
                channelUD.Maximum = hNur.GetRegionInfo().channelCount;
                UpdateTestFreqTXT(channelUD.Enabled);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txModCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (continuousCarrierTestOngoing)
                continousCarrierBtn_Click(sender, e);
        }

        private void txLevelCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (continuousCarrierTestOngoing)
                continousCarrierBtn_Click(sender, e);
        }

        private void continousCarrierDDL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (continuousCarrierTestOngoing)
                continousCarrierBtn_Click(sender, e);

            var index = continousCarrierCombo.SelectedIndex;
            // Carrier on and Modulation on use the chosen channel; the hop and receiver tests
            // disable the spinner.
            channelUD.Enabled = new[] {true, true, false, false}[index];
            UpdateTestFreqTXT(channelUD.Enabled);

            continousCarrierBtn.Enabled = true;
        }

        private void channelUD_ValueChanged(object sender, EventArgs e)
        {
            // Captured first because the first click flips the flag, and the second click must
            // restart only if a test was running.
            var running = continuousCarrierTestOngoing;
            if (running)
                continousCarrierBtn_Click(sender, e);
            UpdateTestFreqTXT(channelUD.Enabled);
            if (running)
                continousCarrierBtn_Click(sender, e);
        }

        private void continousCarrierBtn_Click(object sender, EventArgs e)
        {
            if (continuousCarrierTestOngoing)
            {
                hNur.StopContCarrier();
                continousCarrierBtn.Text = "Start";

                continuousCarrierTestOngoing = false;
                OnTestStopped(e);
            }
            else
            {
                OnTestStarting(e);
                continuousCarrierTestOngoing = true;
                continousCarrierBtn.Text = "Stop";

                var setupAndChannel = new byte[2];
                // Setup byte picked by the test type's index in the combo.
                setupAndChannel[0] = (new byte[] {0x22, 0x33, 0x55, 0x77})[continousCarrierCombo.SelectedIndex];                    // Setup par1. Select operation, Synthesizer Control
                // Converts the 1-based spinner value to a zero-based channel, so spinner 1 sends
                // 0.
                setupAndChannel[1] = (byte)(Convert.ToByte(channelUD.Value) - 1);

                // Mode 2 when a fixed channel is used, else 1.
                uint mode = 1;

                if (channelUD.Enabled)
                    mode = 2;

                hNur.ContCarrier(setupAndChannel, mode);
            }
        }
    }
}
