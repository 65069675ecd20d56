/*
 * Tests TagContainer, InventoryStatistics and InventoryViewGrid with no reader attached. The
 * helpers build tags with a two-byte EPC, put them in a TagStorage, and wrap round results in
 * stream event args, so each AddTags call stands for one inventory round. The tests then read the
 * container's items, the list view cells, the private ChannelHits array and the statistics.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NurApiDotNet;
using RFID_LIB;
using Xunit;

public class RfidLibTests
{
    static NurApi.Tag Tag(byte id, sbyte rssi, byte antenna = 0, byte channel = 0)
    {
        // The EPC is 0xE2 followed by id, so Tag(2) prints as E202.
        return new NurApi.Tag(new NurApi(null)) { epc = new byte[] { 0xE2, id }, rssi = rssi, antennaId = antenna, channel = channel };
    }

    static NurApi.TagStorage Store(params NurApi.Tag[] tags)
    {
        NurApi.TagStorage s = new NurApi.TagStorage();
        foreach (NurApi.Tag t in tags) s.AddTag(t);
        return s;
    }

    static NurApi.InventoryStreamEventArgs Stream(uint ts, int tags, int q = 0, int collisions = 0)
    {
        return new NurApi.InventoryStreamEventArgs(ts, new NurApi.InventoryStreamData { tagsAdded = tags, roundsDone = 1, Q = q, collisions = collisions });
    }

    static string[] Cells(TagItem t)
    {
        // Cells come in column order: order, EPC, PC, timestamp, RSSI, antenna, found count and
        // found percent, as in the CSV header of the inventory tests.
        return t.lvitem.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
    }

    [Fact]
    public void StreamAndPeriodicTagsAreListedOnceCountedSortedAndCleared()
    {
        TagContainer c = new TagContainer();
        c.InitFreq(new NurApi.RegionInfo { channelCount = 4 });
        int updates = 0;
        c.SetUpdateDelegate(x => updates++);

        // Round one: E201 on channel 1 and E202 on channel 2.
        c.AddTags(Stream(100, 2), Store(Tag(1, -60, 0, 1), Tag(2, -40, 0, 2)));
        // A periodic event is round two: E202 is seen again with a new RSSI and antenna, and E203
        // is new.
        c.AddTags(new NurApi.PeriodicInventoryEventArgs(200, new NurApi.InventoryResponse { numTagsFound = 2, roundsDone = 1 }),
            Store(Tag(2, -45, 1, 2), Tag(3, -50, 0, 3)));

        Assert.Equal(2u, c.NumberOfRounds);
        // The update delegate runs once per AddTags call.
        Assert.Equal(2, updates);
        Assert.Equal(new[] { "E201", "E202", "E203" }, c.TagItems.Select(t => t.tag.GetEpcString()));
        // For E202, RSSI shows the latest -45 rather than -40, antennaId 1 shows as 2, and 2 of 2
        // rounds give 100 %.
        Assert.Equal(new[] { "2", "E202", "0", "0", "-45", "2", "2", "100 %" }, Cells(c.TagItems[1]));
        // E201 was seen in 1 of 2 rounds, which gives 50 %.
        Assert.Equal(new[] { "1", "E201", "0", "0", "-60", "1", "1", "50 %" }, Cells(c.TagItems[0]));
        Assert.Equal(2u, c.TagItems[1].lastSeenRound);
        Assert.Equal(200u, c.TagItems[1].lastSeenTimestamp);
        // Hits per channel: channel 1 once, channel 2 twice (E202 in both rounds), channel 3 once.
        Assert.Equal(new[] { 0, 1, 2, 1 }, ChannelHits(c));

        c.SetSort(ListViewItemNames.Column_RSSI, SortOrder.Descending);
        // Descending RSSI gives E202 (-45), E203 (-50), then E201 (-60), whose orders are 2, 3, 1.
        Assert.Equal(new[] { 2, 3, 1 }, c.TagItems.Select(t => t.order));
        c.SetSort(ListViewItemNames.Order, SortOrder.Ascending);
        Assert.Equal(new[] { 1, 2, 3 }, c.TagItems.Select(t => t.order));

        c.Clear();
        Assert.Empty(c.TagItems);
        Assert.Equal(0u, c.NumberOfRounds);
        Assert.Equal(0u, c.Statistics.tags);
        Assert.Equal(new[] { 0, 0, 0, 0 }, ChannelHits(c));
        // Clear also calls the update delegate, which makes 3 calls.
        Assert.Equal(3, updates);

        c.AddTags(Stream(300, 1), Store(Tag(3, -50)));
        // Order numbering restarts at 1 after Clear.
        Assert.Equal(1, c.TagItems.Single().order);
    }

    static int[] ChannelHits(TagContainer c)
    {
        // ChannelHits is private, so it is read by reflection.
        return (int[])typeof(TagContainer).GetField("ChannelHits", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
    }

    [Fact]
    public void TriggerReadsAddTheirTagAndCountAsRounds()
    {
        TagContainer c = new TagContainer();
        c.InitFreq(new NurApi.RegionInfo { channelCount = 2 });
        // epcLen 2 means only the first two of the four epc bytes form the EPC, ABCD.
        NurApi.TriggerReadData d = new NurApi.TriggerReadData { antennaId = 2, rssi = -55, epcLen = 2, epc = new byte[] { 0xAB, 0xCD, 0, 0 } };

        // Each trigger read counts as one round, so the same EPC read twice gives one item found
        // twice.
        c.AddTags(new NurApi.TriggerReadEventArgs(10, d));
        c.AddTags(new NurApi.TriggerReadEventArgs(20, d));

        TagItem t = c.TagItems.Single();
        // The timestamp column shows the latest event's 20, and antennaId 2 shows as 3.
        // ChannelHits stays zero for trigger reads.
        Assert.Equal(new[] { "1", "ABCD", "800", "20", "-55", "3", "2", "100 %" }, Cells(t));
        Assert.Equal(2u, c.NumberOfRounds);
        Assert.Equal(new[] { 0, 0 }, ChannelHits(c));
    }

    [Fact]
    public void StatisticsGiveAveragesAndPeaks()
    {
        TagContainer c = new TagContainer();
        // Start time 1000: the rounds end at 1100 and 1300, so they last 100 and 200.
        c.SetTimeStamp(1000);
        c.AddTags(Stream(1100, 4, 4, 2), Store(Tag(1, -50)));
        c.AddTags(Stream(1300, 2, 6, 0), Store(Tag(1, -50)));

        InventoryStatistics s = c.Statistics;
        s.CalcStatistics();
        // Tags are 4 + 2 = 6 over 2 rounds, 3 per round, with a peak of 4. The 6 tags in 300 units
        // give 20 per second, so one unit is a millisecond; the first round, 4 tags in 100, gives
        // the peak of 40. Q averages (4 + 6) / 2 = 5, collisions (2 + 0) / 2 = 1, and duration
        // (100 + 200) / 2 = 150.
        Assert.Equal(6u, s.tags);
        Assert.Equal(3u, s.tagsPerInventory);
        Assert.Equal(4u, s.peakTagsPerInventory);
        Assert.Equal(20u, s.tagsPerSec);
        Assert.Equal(40u, s.peakTagsPerSec);
        Assert.Equal(5u, s.qPerInventory);
        Assert.Equal(1u, s.collisionsPerInventory);
        Assert.Equal(150u, s.inventoryDuration);
    }

    [Fact]
    public void GridListsTagsByLabelAndSortAndExportsCsv()
    {
        using (Form f = new Form())
        {
            InventoryViewGrid grid = new InventoryViewGrid { Dock = DockStyle.Fill };
            f.Controls.Add(grid);
            f.Show();
            TagContainer c = new TagContainer();
            // UpdateView is passed as the delegate, so every AddTags and Clear refreshes the grid.
            c.SetUpdateDelegate(grid.UpdateView);
            grid.Label = InventoryViewGrid.LABEL.ON;
            grid.Sort = InventoryViewGrid.SORT.ANTENNA;

            c.AddTags(Stream(100, 3), Store(Tag(1, -45), Tag(2, -60), Tag(3, -50)));

            ListView list = (ListView)typeof(InventoryViewGrid).GetField("invGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            string file = Path.GetTempFileName();
            ListViewToCSVClass.ListViewToCSV(list, file);
            // The Label column shows the EPC, and rows come out by rising Sort value: -60, -50,
            // -45.
            Assert.Equal(new[] { "\"Label\",\"Sort\"", "\"E202\",\"-60\"", "\"E203\",\"-50\"", "\"E201\",\"-45\"" }, File.ReadAllLines(file));
            File.Delete(file);

            c.Clear();
            // Clear empties the grid through the same update delegate.
            Assert.Empty(list.Items);
        }
    }
}
