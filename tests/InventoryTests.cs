/*
 * Drives the inventory screens through their real controls and checks the results on the reader
 * object and in the list views. Each test shows a sub-form inside App.Do, sets radio buttons or
 * combo boxes, clicks buttons with PerformClick, and polls with App.WaitFor until the reader's
 * tagContainer or a button label reaches the expected state. The reader answers with four tags in
 * a fixed order, which the expected counts of 4 and the CSV length of 5 rely on. The test that
 * changes module settings puts them back in a finally block, so later tests start from index 0.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NurApiDotNet;
using RFID_Demo;
using RFID_LIB;
using Xunit;

public class InventoryTests
{
    [Fact]
    public void EasySingleReadListsEachTagOnceAndStops()
    {
        App.Do(f =>
        {
            App.Reconnect();
            SubFormEasyTest easy = App.Show<SubFormEasyTest>();
            App.Get<RadioButton>(easy, "setEasySingleRead").Checked = true;
            Button start = App.Get<Button>(easy, "invBtn");
            start.PerformClick();
            // A single read ends by itself, so done means at least one round counted and the label
            // back to Start, with no second click needed.
            App.WaitFor(() => f.hNur.tagContainer.NumberOfRounds > 0 && start.Text == "Start");

            // The four tags must appear exactly once, in this order, because a single read makes
            // one round.
            Assert.Equal(new[] { App.Sgtin, App.Sscc, App.Giai, "E20034120123456789ABCDEF" },
                f.hNur.tagContainer.TagItems.Select(t => t.tag.GetEpcString()));
            Assert.All(f.hNur.tagContainer.TagItems, t => Assert.Equal(1, t.seen));
            // The grid's ListView is a child of the InventoryViewGrid control, so it is reached by
            // name in two steps.
            Assert.Equal(4, App.Get<ListView>(App.Get<InventoryViewGrid>(easy, "inventoryViewGrid"), "invGrid").Items.Count);
        });
    }

    [Fact]
    public void EasyContinuousReadKeepsCountingUntilStop()
    {
        App.Do(f =>
        {
            SubFormEasyTest easy = App.Show<SubFormEasyTest>();
            App.Get<RadioButton>(easy, "setEasyContRead").Checked = true;
            Button start = App.Get<Button>(easy, "invBtn");
            start.PerformClick();
            // Waiting for three rounds rather than one gives each tag time to be counted at least
            // twice, as the seen check below requires.
            App.WaitFor(() => f.hNur.tagContainer.NumberOfRounds >= 3);

            Assert.True(f.hNur.IsAsyncInventoryRunning());
            Assert.Equal("Stop", start.Text);
            Assert.Equal(4, f.hNur.tagContainer.TagItems.Count);
            Assert.All(f.hNur.tagContainer.TagItems, t => Assert.True(t.seen >= 2));
            // A second click on the same button stops the async inventory, and the label returns
            // to Start once it has stopped.
            start.PerformClick();
            App.WaitFor(() => start.Text == "Start");
            Assert.False(f.hNur.IsAsyncInventoryRunning());
        });
    }

    [Fact]
    public void AChoiceInANurComboBoxIsWrittenToTheModuleAndShownByTheOthers()
    {
        App.Do(f =>
        {
            SubFormAdvTest adv = App.Show<SubFormAdvTest>();
            InvAdvanced inv = App.Get<InvAdvanced>(adv, "invAdvanced");
            NurComboBox q = App.Get<NurComboBox>(inv, "invQCombo"), tx = App.Get<NurComboBox>(inv, "txLevelCombo");
            // otherTx is on the Write Tag form, a different screen, so a change showing there
            // proves the choice spread beyond the combo that was set.
            NurComboBox otherTx = App.Get<NurComboBox>(App.Find<SubFormWriteTag>(f), "txLevelCombo");
            try
            {
                q.SelectedIndex = 5;
                tx.SelectedIndex = 3;

                // Each SelectedIndex assignment is expected in the module setup right away, with
                // the index used directly as inventoryQ and txLevel.
                Assert.Equal(5, f.hNur.GetModuleSetup().inventoryQ);
                Assert.Equal(3, f.hNur.GetModuleSetup().txLevel);
                Assert.Equal("24 dBm (251 mW)", otherTx.Text);

                // a value the reader rejects fails the write and leaves the module's setup as it was
                Assert.Throws<NurApiException>(() => NurWatcher.I.SetValue(NurWatcher.FIELD.TXLEVEL, 99));
                Assert.Equal(3, f.hNur.localModuleSetup.txLevel);
                Assert.Equal("24 dBm (251 mW)", otherTx.Text);
            }
            finally
            {
                // The chained assignment sets tx and then q to 0, and the finally block restores
                // the defaults even when an assertion failed.
                q.SelectedIndex = tx.SelectedIndex = 0;
            }
        });
    }

    [Fact]
    public void TheTagListExportsItsRowsToCsv()
    {
        App.Do(f =>
        {
            SubFormAdvTest adv = App.Show<SubFormAdvTest>();
            // Tab index 1 is selected before the read, so the list exported below is the active
            // view when the tags arrive.
            App.Get<TabControl>(adv, "viewTabCtrl").SelectedIndex = 1;
            App.SingleRead();
            // GetTempFileName creates an empty file, which the export then overwrites.
            string file = Path.GetTempFileName();
            ListView list = App.Get<ListView>(App.Get<InventoryVirtualList>(adv, "inventoryViewList"), "invList");
            ListViewToCSVClass.ListViewToCSV(list, file);

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("\"Tag #\",\"EPC (Hex)\",\"PC (Hex)\",\"Timestamp\",\"RSSI\",\"Antenna\",\"Found\",\"Found %\"", lines[0]);
            // One header line plus one row per tag: 1 + 4 = 5.
            Assert.Equal(5, lines.Length);
            // The first row must start with order 1, the first tag's EPC and PC 3000; the
            // timestamp and later cells vary and are not checked.
            Assert.StartsWith("\"1\",\"" + App.Sgtin + "\",\"3000\",", lines[1]);
            // a file that can't be written is told, and the program goes on
            Assert.Single(App.Messages(() => ListViewToCSVClass.ListViewToCSV(list, file + ".missing/tags.csv")));
        });
    }
}
