/*
 * Shows the connected reader's details in a categorized property grid. The constructor hooks the
 * reader's connect and disconnect events and fills the grid once. Each event then calls the
 * wrapper's Update and re-selects the wrapper so the grid redraws.
 */
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_Demo
{
    // The connected reader's details in a property grid, refreshed on connect and disconnect.
    public class DeviceInfo : UserControl
    {
        private readonly DeviceInfoPropertyWrapper wrapper = new DeviceInfoPropertyWrapper();
        private readonly PropertyGrid grid = new PropertyGrid();

        public DeviceInfo()
        {
            grid.Dock = DockStyle.Fill;
            grid.HelpVisible = false;
            grid.ToolbarVisible = false;
            grid.PropertySort = PropertySort.Categorized;
            Controls.Add(grid);
            // With no reader set yet, no events are hooked, and the grid keeps the snapshot taken
            // just below.
            if (NurWatcher.I.Nur != null)
            {
                NurWatcher.I.Nur.ConnectedEvent += OnConnectionChanged;
                NurWatcher.I.Nur.DisconnectedEvent += OnConnectionChanged;
            }
            OnConnectionChanged(this, null);
        }

        private void OnConnectionChanged(object sender, NurApi.NurEventArgs e)
        {
            wrapper.Update(false);
            grid.SelectedObject = wrapper;
            grid.Refresh();
        }
    }
}
