/*
 * Shows the state of the reader connection held by NurWatcher.I: a caption, a product picture, a
 * line with name, serial and firmware versions, and a warning line. OnConnectedDeviceUpdated
 * redraws everything from NurWatcher's current state. The constructor runs it once, and it runs
 * again on connect and disconnect events once Info_Load has subscribed. When connected it hands
 * off to ValidateFirmware, which reuses the same StringBuilder for the warning text.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_Demo
{
    public partial class CtrlInfo : UserControl
    {
        /// <summary>
        /// Scratch buffer shared by OnConnectedDeviceUpdated and ValidateFirmware; each clears it
        /// by setting Length to 0 before building its text.
        /// </summary>
        private StringBuilder sb = new StringBuilder();

      
        public CtrlInfo()
        {
            InitializeComponent();
            // Runs the handler with null event args to set the initial display before any event is
            // subscribed; the handler reads only NurWatcher state and never uses e.
            OnConnectedDeviceUpdated(this, null);
        }

        private void Info_Load(object sender, EventArgs e)
        {
            // Subscribes only when a NurApi instance exists; otherwise the display stays as the
            // constructor left it. Both events share one handler because it rereads IsConnected
            // itself.
            if (NurWatcher.I.Nur != null)
            {
                NurWatcher.I.Nur.ConnectedEvent += OnConnectedDeviceUpdated;
                NurWatcher.I.Nur.DisconnectedEvent += OnConnectedDeviceUpdated;
            }
        }

        void OnConnectedDeviceUpdated(object sender, NurApi.NurEventArgs e)
        {
            // Layout is suspended so the row style, colour, text and visibility changes below are
            // laid out once at ResumeLayout.
            imageTLP.SuspendLayout();
            if (NurWatcher.I.IsConnected)
            {
                pictureTab.Text = "Connected to " + NurWatcher.I.ReaderInfo.name;
                imageTLP.RowStyles[0].SizeType = SizeType.Percent;
                // Any mode other than 'A' colours the info text red; ValidateFirmware adds a
                // matching warning for the same condition.
                if (NurWatcher.I.Mode == 'A')
                {
                    imageText.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    imageText.ForeColor = Color.Red;
                }
                sb.Length = 0;
                // altSerial takes precedence when non-empty; with an empty altSerial the plain
                // serial is shown instead.
                sb.Append(string.Format("{0}, S/N: {1}, FW: {2}", NurWatcher.I.ReaderInfo.name, NurWatcher.I.ReaderInfo.altSerial.Length > 0 ? NurWatcher.I.ReaderInfo.altSerial : NurWatcher.I.ReaderInfo.serial, NurWatcher.I.ReaderInfo.GetVersionString()));

                if (NurWatcher.I.ethConfigValid)
                {
                    sb.Append(string.Format(", EthFW: {0}", NurWatcher.I.EthConfig.version));
                }
                // The text must be copied out here, before ValidateFirmware runs, because that
                // method clears and refills sb.
                imageText.Text = sb.ToString();

                // Exact names are tested before the Contains("L2") match, and any other name falls
                // back to the generic module picture; the SAMPO S1 picture also depends on whether
                // an Ethernet config was read.
                if (NurWatcher.I.ReaderInfo.name.Equals("SAMPO S1"))
                {
                    if (NurWatcher.I.ethConfigValid)
                    {
                        imageBox.Image = Properties.Resources.SampoS1Eth;
                    }
                    else
                    {
                        imageBox.Image = Properties.Resources.SampoS1ExtAnt;
                    }
                }
                else if (NurWatcher.I.ReaderInfo.name.Equals("STIX"))
                {
                    imageBox.Image = Properties.Resources.Stix;
                }
                else if (NurWatcher.I.ReaderInfo.name.Contains("L2"))
                {
                    imageBox.Image = Properties.Resources.NUR05WL2;
                }
                else
                {
                    imageBox.Image = Properties.Resources.NUR_module;
                }
                imageBox.Visible = true;
                imageText.Visible = true;
                ValidateFirmware();
            }
            else
            {
                pictureTab.Text = "Not connected";
                imageTLP.RowStyles[0].SizeType = SizeType.AutoSize;
                imageText.ForeColor = SystemColors.ControlText;
                imageBox.Visible = false;
                imageText.Visible = false;
                // When disconnected, the warning line carries the localized no-connection message
                // instead of firmware warnings.
                warningText.Text = Lang.Text("Info", "imageTextNoCon");
                warningText.Visible = true;
            }
            imageTLP.ResumeLayout();
        }

        void ValidateFirmware()
        {
            sb.Length = 0;
            if (NurWatcher.I.Mode != 'A')
            {
                sb.Append("The module is not in application mode. ");
            }
            // A txAttnStep of 3, or device capabilities that could not be read, both produce the
            // outdated firmware warning.
            if (NurWatcher.I.DeviceCaps.txAttnStep == 3 || !NurWatcher.I.devCapsValid)
            {
                sb.Append("The modules firmware might be outdated. ");
            }
            // The Ethernet check applies only when the Ethernet config was read; any version below
            // 1029 adds a warning.
            if (NurWatcher.I.ethConfigValid && NurWatcher.I.EthConfig.version < 1029)
            {
                sb.Append("The ethernet firmware might be outdated.");
            }
            // Warnings are appended in order; if none apply the label is hidden, e.g. mode 'A',
            // valid caps with a step other than 3, and either no Ethernet config or version 1029
            // or higher.
            if (sb.Length > 0)
            {
                warningText.Text = sb.ToString();
                warningText.Visible = true;
            }
            else
            {
                warningText.Visible = false;
            }
        }
    }

}
