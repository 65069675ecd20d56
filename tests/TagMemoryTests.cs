/*
 * Tests reading, writing, locking and killing tags through the Write Tag screen and f.hNur.
 * ReadWholeTag reconnects, refreshes the list, waits until four tags are in and the inventory has
 * stopped, then selects one tag and waits until the read button label returns, so every bank has
 * been read before the views are checked. Tag operations report their outcome as messages, which
 * App.Messages collects so the tests can compare texts. Singulation and password fields on
 * f.hNur.singulation are set directly between calls, so the order of the steps matters.
 */
using System.Linq;
using System.Windows.Forms;
using Be.Windows.Forms;
using NurApiDotNet;
using RFID_Demo;
using RFID_LIB;
using Xunit;

public class TagMemoryTests
{
    static string View(SubFormWriteTag screen, string view)
    {
        // The text of a memory view is held by its first child control.
        return App.Get<Control>(screen, view).Controls[0].Text;
    }

    // Refreshes the Write Tag screen's list and selects a tag as a click on its row does.
    static SubFormWriteTag ReadWholeTag(string epc)
    {
        App.Reconnect();
        SubFormWriteTag screen = App.Show<SubFormWriteTag>();
        App.Nur.usedInventory = 0;
        App.Get<Button>(screen, "refreshBtn").PerformClick();
        // Both conditions are needed: all four tags listed and the inventory stopped, so the
        // selection happens only after the list is complete.
        App.WaitFor(() => App.Nur.tagContainer.TagItems.Count == 4 && !App.Nur.IsAsyncInventoryRunning());
        screen.SetTag(App.Nur.tagContainer.TagItems.Single(t => t.tag.GetEpcString() == epc));
        // The label returns to Read Tag when reading the selected tag has finished.
        App.WaitFor(() => App.Get<Button>(screen, "readTagBtn").Text == "Read Tag");
        return screen;
    }

    [Fact]
    public void SelectingATagReadsAndDecodesItsBanks()
    {
        App.Do(f =>
        {
            SubFormWriteTag screen = ReadWholeTag(App.Giai);

            Assert.Contains("Kill password:      55667788", View(screen, "pwdView"));
            Assert.Contains("Access password:    11223344", View(screen, "pwdView"));
            PWDTag pwd = new PWDTag();
            // ParsePWD on the raw password bank gives the kill password first and the access
            // password second, the same values the view prints.
            pwd.ParsePWD(f.hNur.tagDataContent.pwdData);
            Assert.Equal(new uint[] { 0x55667788, 0x11223344 }, new[] { pwd.KillPasswd, pwd.AccessPasswd });
            Assert.Contains("Tag URI:            urn:epc:tag:giai-96:1.0614141.211106232533115", View(screen, "epcView"));
            Assert.Contains("Manufacturer:       NXP Semiconductors", View(screen, "tidView"));
            Assert.Contains("Model:              G2iL", View(screen, "tidView"));
            Assert.Contains("0000:               00000000", View(screen, "userView"));
            // The selection mask is filled with the selected tag's EPC.
            Assert.Equal(App.Giai, Util.ToHex(App.Get<HexBox>(screen, "sbMask").Value));
        });
    }

    [Fact]
    public void BanksAreReadToTheirEndAndAMissingBankShowsItsError()
    {
        App.Do(f =>
        {
            SubFormWriteTag screen = ReadWholeTag(App.Sscc);

            Assert.Contains("TID:                E2801105200074A1B2C3D4E6", View(screen, "tidView"));
            Assert.StartsWith("Read or write past the end of the tag memory bank", View(screen, "userView"));
            NurApiException ex = Assert.Throws<NurApiException>(() => f.hNur.ReadBank(3, 0, 0, 0));
            Assert.Equal(0x100E, ex.error);
            // A bank 2 read with length 8 returns an array of exactly 8 bytes.
            Assert.Equal(8, f.hNur.ReadBank(2, 0, 8, 0).Length);
        });
    }

    [Fact]
    public void ChangeEpcOnTheListWritesTheNewEpc()
    {
        App.Do(f =>
        {
            App.Reconnect();
            SubFormAdvTest adv = App.Show<SubFormAdvTest>();
            App.Get<TabControl>(adv, "viewTabCtrl").SelectedIndex = 1;
            App.SingleRead();
            InventoryVirtualList list = App.Get<InventoryVirtualList>(adv, "inventoryViewList");
            // The second row (index 1) is selected before the menu item, which acts on the
            // selection.
            App.Get<ListView>(list, "invList").SelectedIndices.Add(1);
            App.Get<ToolStripMenuItem>(list, "changeEPCToolStripMenuItem").PerformClick();
            // Single fails if the dialog did not open or opened more than once.
            FormChangeEPC change = Application.OpenForms.OfType<FormChangeEPC>().Single();
            App.Get<HexBox>(change, "newEpc").Value = App.Hex("3174257BF4499602D2000001");

            Assert.Equal(new[] { "Task completed successfully" },
                App.Messages(() => App.Find<Button>(change).PerformClick()).Select(m => m.Substring(0, 27)));
            // Two fresh reads: the new EPC must be present and the old one gone.
            Assert.Contains("3174257BF4499602D2000001", App.SingleRead());
            Assert.DoesNotContain(App.Sscc, App.SingleRead());
        });
    }

    [Fact]
    public void WrittenDataReadsBack()
    {
        App.Do(f =>
        {
            App.Reconnect();
            App.Singulate(App.Sgtin);
            byte[] read = null;
            App.Messages(() =>
            {
                // Word address 2 is byte offset 4: the read-back shows CAFE in bytes 4 and 5,
                // while the other six bytes keep their values.
                f.hNur.Write(3, 2, new byte[] { 0xCA, 0xFE }, 0, 2);
                read = f.hNur.Read(3, 0, 8);
            });
            Assert.Equal(App.Hex("01234567CAFECDEF"), read);
        });
    }

    [Fact]
    public void LockAndPasswordOperationsNeedSingulationAndPassword()
    {
        App.Do(f =>
        {
            f.hNur.singulation.sUseSingulation = false;
            // With singulation off, each of the three calls fails and gives one message.
            Assert.Equal(new[] { "Sigulation must be enabled", "Sigulation must be enabled", "Sigulation must be enabled" }, App.Messages(() =>
            {
                f.hNur.SetMemoryLock(16, 2);
                f.hNur.SetAccessPassword(1);
                f.hNur.SetKillPassword(1);
            }));
            App.Singulate(App.Sgtin);
            // Singulation alone is not enough; a lock also needs the password enabled.
            Assert.Equal(new[] { "Password must be enabled" }, App.Messages(() => f.hNur.SetMemoryLock(16, 2)));
        });
    }

    [Fact]
    public void ALockedBankIsWrittenOnlyWithTheAccessPassword()
    {
        App.Do(f =>
        {
            App.Reconnect();
            App.Singulate(App.Sgtin);
            // The access password is set first, then used through secured and passwd, and only
            // then is the lock applied.
            App.Messages(() => f.hNur.SetAccessPassword(0x12345678));
            f.hNur.singulation.secured = true;
            f.hNur.singulation.passwd = 0x12345678;
            App.Messages(() => f.hNur.SetMemoryLock(16, 2));

            f.hNur.singulation.secured = false;
            // Without the password the locked bank refuses the write.
            Assert.Equal(new[] { "Tag memory is locked" }, App.Messages(() => f.hNur.Write(3, 0, new byte[] { 1, 2 }, 0, 2)));
            f.hNur.singulation.secured = true;
            // A wrong password is rejected with its own message, different from the locked
            // message.
            f.hNur.singulation.passwd = 0x1234;
            Assert.Equal(new[] { "Tag access denied: wrong password" }, App.Messages(() => f.hNur.Write(3, 0, new byte[] { 1, 2 }, 0, 2)));
            f.hNur.singulation.passwd = 0x12345678;
            Assert.StartsWith("Task completed", App.Messages(() => f.hNur.Write(3, 0, new byte[] { 1, 2 }, 0, 2)).Single());
        });
    }

    [Fact]
    public void AKilledTagNoLongerAnswers()
    {
        App.Do(f =>
        {
            App.Reconnect();
            App.Singulate(App.Sgtin);
            // Kill is denied until a kill password has been set.
            Assert.Equal(new[] { "Tag access denied: wrong password" }, App.Messages(() => f.hNur.KillTag()));
            App.Messages(() => f.hNur.SetKillPassword(0xCAFEBABE));
            f.hNur.singulation.passwd = 0xCAFEBABE;
            Assert.StartsWith("Tag killed successfully", App.Messages(() => f.hNur.KillTag()).Single());
            Assert.DoesNotContain(App.Sgtin, App.SingleRead());
            // Three of the four tags still answer.
            Assert.Equal(3, App.SingleRead().Length);
            // Reconnects afterwards, as the other tests here do before they rely on all four tags.
            App.Reconnect();
        });
    }

    [Fact]
    public void FixXpcRemovesTheXpcWordFromTheEpc()
    {
        // Expected result: 0x3A00 becomes 0x3000, and the leading 1234 word leaves the EPC.
        NurApi.Tag tag = new NurApi.Tag(null) { pc = 0x3A00, epc = App.Hex("1234" + App.Sgtin) };
        RfidReader.FixXPC(ref tag);
        Assert.Equal(0x3000, tag.pc);
        Assert.Equal(App.Sgtin, tag.GetEpcString());
    }
}
