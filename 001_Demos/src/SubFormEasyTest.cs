/*
 * Runs a simplified inventory screen for the reader. When shown, it saves the module setup, then
 * writes a fixed setup in which only the region and the transmit level come from the two combo
 * boxes; when hidden, it stops any inventory and writes the saved setup back. Reader events for
 * connect, disconnect, start and stop enable or disable the settings panel, the read-mode radio
 * buttons and the Start/Stop text. The tag container pushes updates into the grid and the summary
 * view, and selecting a grid row fills the tag details tab.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using NurApiDotNet;
using RFID_LIB;

namespace RFID_Demo
{
    public partial class SubFormEasyTest : UserControl, ISubForm
    {
        /// <summary>
        /// Reader that supplies the connection and inventory events, the tag container and the
        /// setup calls used by Start and by combo changes during a run.
        /// </summary>
        private RfidReader hNur;

        /// <summary>
        /// While true, basicSettingsChanged returns at once. The radio handlers ignore this flag.
        /// </summary>
        bool disableEvents = false;
        /// <summary>
        /// Module setup read when the control is shown and written back when it is hidden.
        /// </summary>
        NurApi.ModuleSetup moduleSetupBackup;
        /// <summary>
        /// Starts from the backup, gets its fields overwritten in SetInventorySettings, then is
        /// re-read from the module, so the settings label shows what the module kept.
        /// </summary>
        NurApi.ModuleSetup easyModuleSetup;
        int[] txLevels = new int[3];

        public SubFormEasyTest(RfidReader nurApi)
        {
            hNur = nurApi;
            InitializeComponent();
            // Overrides the designer, which checks single read, so continuous read is the starting
            // mode.
            setEasyContRead.Checked = true;

            if (hNur != null)
            {
                hNur.ConnectedEvent += OnConnected;
                hNur.DisconnectedEvent += OnDisconnected;
                hNur.runningDelegate += OnInventoryStarted;
                hNur.stoppedDelegate += OnInventoryStopped;
                // Registers both views as update targets of the tag container.
                hNur.tagContainer.SetUpdateDelegate(inventoryViewGrid.UpdateView);
                hNur.tagContainer.SetUpdateDelegate(inventoryInfo.UpdateView);
            }

            inventoryViewGrid.Label = RFID_LIB.InventoryViewGrid.LABEL.ON;
            inventoryViewGrid.Sort = RFID_LIB.InventoryViewGrid.SORT.ANTENNA;
            inventoryViewGrid.Order = SortOrder.Ascending;
            // Row selection in the grid feeds tagInfo. The grid's own handler also switches to
            // that tab.
            inventoryViewGrid.SetUpdateSelectedDelegate(tagInfo.UpdateView);

            Lang.UpdateLanguage += UpdateLanguage;
        }


        #region Setup

        //runs when first becoming visible
        private void SubFormEasyTest_Load(object sender, EventArgs e)
        {
            //load field values
            //load radio button values

            disableEvents = true;

            // The flag set above stops this from pushing a setup to the reader.
            distanceCombo.SelectedIndex = 0;

            setEasyContRead.Checked = true;

            disableEvents = false;

            // Replays the current connection and inventory state through the normal handlers, so
            // the UI matches a reader that was already connected or running before this control
            // appeared.
            if (hNur.IsReadyToRock()) { OnConnected(this, null); }
            else { OnDisconnected(this, null); }
            if (hNur.IsAsyncInventoryRunning()) { OnInventoryStarted(this, null); }
            else { OnInventoryStopped(this, null); }
            UpdateLanguage(this, null);
        }

        //runs when UI elements become visible/invisible
        public void OnVisibility(bool show)
        {
            if (show)
            {
                moduleSetupBackup = NurWatcher.I.Nur.GetModuleSetup();
                easyModuleSetup = moduleSetupBackup;

                UpdateScreen();
                SetInventorySettings();
            }
            else
            {
                if (hNur.IsAsyncInventoryRunning()) { hNur.StopAsyncInventory(); }
                // Inventory is stopped before the saved setup is restored, using the same mask as
                // SetInventorySettings.
                NurWatcher.I.Nur.SetModuleSetup(0x1FFFFFF, ref moduleSetupBackup);
            }
        }

        //update UI to selected language
        public void UpdateLanguage(object sender, EventArgs e)
        {
            Lang.TranslateContainer(this);
            inventoryInfo.UpdateLanguage();
        }

        #endregion

        private void OnConnected(object sender, NurApi.NurEventArgs e)
        {
            // Checks the watcher's connection state instead of trusting the event, since Load also
            // calls this with null arguments.
            if (NurWatcher.I.IsConnected) { UpdateScreen(); basicSettingsTLP.Enabled = true; }
            else { basicSettingsTLP.Enabled = false; }
        }
        private void OnDisconnected(object sender, NurApi.NurEventArgs e)
        {
            basicSettingsTLP.Enabled = false;
        }
        private void OnInventoryStarted(object sender, RfidReader e)
        {
            invBtn.Text = Lang.Text(Name, "easyStop");
            // During a run, only the radio button for the active mode stays enabled, so the mode
            // cannot change mid-inventory. For example, a FOREVER run disables single read.
            setEasySingleRead.Enabled = hNur.usedInventory == (int)RfidReader.usedInventoryState.SIMPLE;
            setEasyContRead.Enabled = hNur.usedInventory == (int)RfidReader.usedInventoryState.FOREVER;
        }
        private void OnInventoryStopped(object sender, RfidReader e)
        {
            invBtn.Text = Lang.Text(Name, "easyStart");
            setEasySingleRead.Enabled = true;
            setEasyContRead.Enabled = true;
        }

        private void UpdateScreen()
        {
            inventoryViewGrid.UpdateView(hNur.tagContainer);
            inventoryInfo.UpdateView(hNur.tagContainer);
        }

        private void UpdateSettingsInfo()
        {
            // Shows eight values from easyModuleSetup. Session is printed as a raw number and the
            // rest go through the watcher's converter.
            easySettingsLabel.Text = String.Format("Settings:\n" +
                "Power: {0}, Session: {1}, Rounds: {2}, Q: {3}, {4}, {5}, {6}, {7}",
                NurWatcher.I.ConvertToString(NurWatcher.FIELD.TXLEVEL, easyModuleSetup.txLevel),
                easyModuleSetup.inventorySession,
                NurWatcher.I.ConvertToString(NurWatcher.FIELD.INVROUNDS, easyModuleSetup.inventoryRounds),
                NurWatcher.I.ConvertToString(NurWatcher.FIELD.INVQ, easyModuleSetup.inventoryQ),
                NurWatcher.I.ConvertToString(NurWatcher.FIELD.RXDECODING, easyModuleSetup.rxDecoding),
                NurWatcher.I.ConvertToString(NurWatcher.FIELD.TXMODULATION, easyModuleSetup.txModulation),
                NurWatcher.I.ConvertToString(NurWatcher.FIELD.LINKFREQ, easyModuleSetup.linkFreq),
                NurWatcher.I.ConvertToString(NurWatcher.FIELD.SELECTEDANTENNA, easyModuleSetup.selectedAntenna));
        }

        private void viewTabCtrl_UpdateView(object sender, EventArgs e)
        {
            inventoryViewGrid.UpdateView(hNur.tagContainer);
        }



        private void setEasySingleRead_CheckedChanged(object sender, EventArgs e)
        {
            hNur.usedInventory = (int)RfidReader.usedInventoryState.SIMPLE;
        }

        private void setEasyContRead_CheckedChanged(object sender, EventArgs e)
        {
            hNur.usedInventory = (int)RfidReader.usedInventoryState.FOREVER;
        }

        private void SetInventorySettings()
        {
            easyModuleSetup.regionId = regionCombo.NurValue;
            easyModuleSetup.txLevel = distanceCombo.NurValue;

            // From here on, every field is a constant that does not depend on the UI.
            easyModuleSetup.txModulation = 1;
            easyModuleSetup.linkFreq = 256000;
            easyModuleSetup.rxDecoding = 2;

            easyModuleSetup.selectedAntenna = -1;
            easyModuleSetup.antennaMask = (int)RfidReader.antennaMask.INTERNAL;
            easyModuleSetup.inventoryTarget = 0;
            easyModuleSetup.inventoryRounds = 0;
            easyModuleSetup.inventorySession = 0;
            easyModuleSetup.inventoryQ = 0;
            easyModuleSetup.inventoryEpcLength = 255;
            easyModuleSetup.inventoryRssiFilter.max = 0;
            easyModuleSetup.inventoryRssiFilter.min = 0;

            // Every per-antenna power entry becomes 255 and every per-antenna offset becomes 0.
            for (int i = 0; i < easyModuleSetup.perAntPower.Length; i++)
            {
                easyModuleSetup.perAntPower[i] = 255;
            }
            for(int i = 0; i< easyModuleSetup.perAntOffset.Length; i++)
            {
                easyModuleSetup.perAntOffset[i] = 0;
            }

            easyModuleSetup.opFlags = 2;

            hNur.SetModuleSetup(0x1FFFFFF, ref easyModuleSetup);
            // Re-reads the setup after writing it, so later steps see the module's values.
            easyModuleSetup = hNur.GetModuleSetup();

            UpdateSettingsInfo();

            // Takes the mode from the Checked state rather than from the last CheckedChanged call,
            // because each radio handler sets its own mode whether its button became checked or
            // unchecked.
            if (setEasySingleRead.Checked) { hNur.usedInventory = (int)RfidReader.usedInventoryState.SIMPLE; }
            else { hNur.usedInventory = (int)RfidReader.usedInventoryState.FOREVER; }
        }

        private void invBtn_Click(object sender, EventArgs e)
        {       
            if(hNur.IsAsyncInventoryRunning())
            {
                // This text stays until the stopped event arrives and OnInventoryStopped sets the
                // Start text.
                invBtn.Text = Lang.Text(Name, "easyStopping");
                hNur.StopAsyncInventory();
            }
            else
            {
                // Order matters: the setup is applied, old tags are cleared and a fresh timestamp
                // is set before inventory starts.
                SetInventorySettings();

                hNur.tagContainer.Clear();
                hNur.tagContainer.SetTimeStamp(hNur.GetTimestamp());
                hNur.StartAsyncInventory();
            }
        }

        private void basicSettingsChanged(object sender, EventArgs e)
        {
            if (disableEvents) { return; }

            // While idle, a combo change is only kept in the combo; it reaches the reader at the
            // next Start or the next time the control is shown.
            if (hNur.IsAsyncInventoryRunning())
            {
                SetInventorySettings();
            }
        }

        private void inventoryViewGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the tag details page, the second page added to infoTabCtrl.
            infoTabCtrl.SelectedIndex = 1;
        }
    }
}
