/*
 * Lets the user start and stop asynchronous inventory on the reader given to SetNurApi, choosing
 * simple or continuous mode with two radio buttons. Reader connect, disconnect, start and stop
 * events set the control's enabled state, the button label and which mode buttons can be clicked.
 * SetNurApi subscribes first and then calls the handlers once, so the display matches a reader
 * that is already connected or already inventorying. All handlers share the hNur reference, and
 * the click handler does nothing while it is null.
 */
using System;
using System.Windows.Forms;

namespace RFID_Demo
{
	public partial class InvAdvanced : UserControl, ISubForm
	{
        private RfidReader hNur = null;

		public InvAdvanced()
		{
			InitializeComponent();
		}

		public void SetNurApi(RfidReader nurApi)
		{
            hNur = nurApi;
            // A null reader leaves the control with no event subscriptions.
            if(hNur == null) return;

            try
            {
                // Events
                hNur.ConnectedEvent += OnConnected;
                hNur.DisconnectedEvent += OnDisconnected;
                hNur.runningDelegate += OnInventoryStarted;
                hNur.stoppedDelegate += OnInventoryStopped;

                // The events only report later changes, so the current connection and inventory
                // state is applied here by calling the handlers directly.
                if (hNur.IsReadyToRock()) OnConnected(this, null);
                else OnDisconnected(this, null);

                if (hNur.IsAsyncInventoryRunning()) OnInventoryStarted(this, null);
                else OnInventoryStopped(this, null);
            } 
            catch (Exception) 
            { 
            }
		}

		public void OnVisibility(bool show)
		{
		}

        private void OnConnected(object sender, NurApiDotNet.NurApi.NurEventArgs e)
        {
            if (hNur == null) return;
            try
            {
                if (hNur.IsReadyToRock())
                {
                    Enabled = true;
                }
                else Enabled = false;
            }
            catch (Exception)
            {
                Enabled = false;
            }
        }

        private void OnDisconnected(object sender, NurApiDotNet.NurApi.NurEventArgs e)
        {
            Enabled = false;
        }



        private void OnInventoryStarted(object sender, RfidReader e)
        {
            invBtn.Text = Lang.Text(Name, "adStop");
            // While inventory runs, only the radio button for the mode in use stays enabled.
            adSingleRead.Enabled = hNur.usedInventory == (int)RfidReader.usedInventoryState.SIMPLE;
            adContRead.Enabled = hNur.usedInventory == (int)RfidReader.usedInventoryState.FOREVER;
        }
        private void OnInventoryStopped(object sender, RfidReader e)
        {
            invBtn.Text = Lang.Text(Name, "adStart");
            adSingleRead.Enabled = adContRead.Enabled = true;
        }

        private void invBtn_Click(object sender, EventArgs e)
        {
            if (hNur == null) return;
            
            if (hNur.IsAsyncInventoryRunning())
            {
                // This label holds until the stopped event sets the start text.
                invBtn.Text = Lang.Text(Name, "adStopping");
                hNur.StopAsyncInventory();
            }
            else
            {
                if (adSingleRead.Checked)
                {
                    hNur.usedInventory = (int)RfidReader.usedInventoryState.SIMPLE;
                }
                else
                {
                    hNur.usedInventory = (int)RfidReader.usedInventoryState.FOREVER;
                }
                // The tag container starts each run empty and stamped with the reader's current
                // timestamp.
                hNur.tagContainer.Clear();
                hNur.tagContainer.SetTimeStamp(hNur.GetTimestamp());
                hNur.StartAsyncInventory();
            }
        }
	}
}
