/*
 * Gathers the tags of successive inventory rounds, one TagItem per EPC, and updates each item's
 * list-view row in place. Each AddTags overload turns one reader event into one AddRound call.
 * AddRound counts the round, adds or updates items through the byEpc index, tallies hits per
 * channel and refreshes every row's found percentage. It then records the round in Statistics and
 * LastInventory and calls the delegates given to SetUpdateDelegate. InitFreq sizes ChannelHits
 * from the region, and before it runs no channel is counted. Sorting reorders TagItems alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_LIB
{
    // Sub-items of TagItem.lvitem, in order
    public enum ListViewItemNames
    {
        Column_Tag,
        Column_EPC,
        Column_PC,
        Column_Timestamp,
        Column_RSSI,
        Column_Antenna,
        Column_Found,
        Column_FoundPercent,
        /// <summary>
        /// Order has the same value as Column_Tag, so both sort by first-seen order.
        /// </summary>
        Order = Column_Tag
    }

    public class TagContainer
    {
        /// <summary>
        /// TagItems and byEpc must hold the same items, which is why AddRound and Clear always
        /// change both.
        /// </summary>
        public List<TagItem> TagItems = new List<TagItem>();
        public InventoryStatistics Statistics = new InventoryStatistics();
        public uint NumberOfRounds;
        public int TapSensorEvents;
        public int LightSensorEvents;

        // Figures of the last inventory and hits per channel, for the chart
        internal InventoryValues LastInventory = new InventoryValues();
        internal int[] ChannelHits = new int[0];

        readonly Dictionary<string, TagItem> byEpc = new Dictionary<string, TagItem>();

        public delegate void UpdateDelegate(TagContainer c);
        UpdateDelegate _updateDelegate;

        public void SetUpdateDelegate(UpdateDelegate d)
        {
            // Each call adds a listener, and one given twice is called twice on every update.
            _updateDelegate += d;
        }

        // The sort TagItems is in; setting one sorts
        ListViewItemNames _sortColumn;
        SortOrder _sortOrder = SortOrder.Ascending;
        public ListViewItemNames ListViewSort { get { return _sortColumn; } set { SetSort(value, _sortOrder); } }
        public SortOrder ListViewOrder { get { return _sortOrder; } set { SetSort(_sortColumn, value); } }

        public void AddTags(NurApi.TriggerReadEventArgs e)
        {
            NurApi.Tag tag = new NurApi.Tag(null);
            tag.epc = e.data.epc.Take(e.data.epcLen).ToArray();
            // A trigger read carries no PC, so one is built from the EPC length: 12 bytes are 6
            // words, and 6 << 11 gives 0x3000.
            tag.pc = (ushort)((tag.epc.Length / 2) << 11);
            tag.rssi = (sbyte)e.data.rssi;
            tag.antennaId = (byte)e.data.antennaId;
            tag.timestamp = (ushort)e.timestamp;
            // a single read: no channel known
            AddRound(e.timestamp, new[] { tag }, 1, 1, 0, 0, false);
        }

        public void AddTags(NurApi.PeriodicInventoryEventArgs e, NurApi.TagStorage tags)
        {
            AddRound(e.timestamp, tags, e.data.numTagsFound, e.data.roundsDone, e.data.Q, e.data.collisions, true);
        }

        public void AddTags(NurApi.InventoryStreamEventArgs e, NurApi.TagStorage tags)
        {
            AddRound(e.timestamp, tags, e.data.tagsAdded, e.data.roundsDone, e.data.Q, e.data.collisions, true);
        }

        void AddRound(uint timestamp, IEnumerable<NurApi.Tag> tags, int found, int rounds, int q, int collisions, bool countChannel)
        {
            // The round is counted before the tags, so the found percentage never divides by zero.
            NumberOfRounds++;

            foreach (NurApi.Tag tag in tags)
            {
                TagItem item;
                // A repeated EPC replaces the stored tag and rewrites its row instead of adding a
                // new item.
                if (byEpc.TryGetValue(tag.GetEpcString(), out item))
                {
                    item.seen++;
                    item.tag = tag;
                    item.lvitem.SubItems[(int)ListViewItemNames.Column_Timestamp].Text = tag.timestamp.ToString();
                    item.lvitem.SubItems[(int)ListViewItemNames.Column_RSSI].Text = tag.rssi.ToString();
                    item.lvitem.SubItems[(int)ListViewItemNames.Column_Antenna].Text = Convert.ToString(tag.antennaId + 1);
                    item.lvitem.SubItems[(int)ListViewItemNames.Column_Found].Text = item.seen.ToString();
                }
                else
                {
                    item = new TagItem(tag);
                    // The order number is 1-based and fixed when the tag is first seen; every sort
                    // falls back to it.
                    item.order = TagItems.Count + 1;
                    item.lvitem.SubItems[(int)ListViewItemNames.Column_Tag].Text = item.order.ToString();
                    TagItems.Add(item);
                    byEpc.Add(tag.GetEpcString(), item);
                }
                item.lastSeenRound = NumberOfRounds;
                item.lastSeenTimestamp = timestamp;

                // Channels at or past the array's length are not counted, and neither are trigger
                // reads.
                if (countChannel && tag.channel < ChannelHits.Length)
                    ChannelHits[tag.channel]++;
            }

            // found % changes for every tag with each round
            foreach (TagItem item in TagItems)
                item.lvitem.SubItems[(int)ListViewItemNames.Column_FoundPercent].Text = (100 * item.seen / NumberOfRounds) + " %";

            InventoryValues values = new InventoryValues();
            values.timeStamp = timestamp;
            values.tags = (uint)found;
            values.rounds = (uint)rounds;
            values.q = (uint)q;
            values.collisions = (uint)collisions;
            // Add takes the values by ref and LastInventory is set afterwards, so LastInventory
            // keeps them as Add leaves them.
            Statistics.Add(ref values);
            LastInventory = values;

            Update();
        }

        public void Clear()
        {
            TagItems.Clear();
            byEpc.Clear();
            NumberOfRounds = 0;
            Statistics.Clear();
            LastInventory = new InventoryValues();
            // The channel array keeps its length, so InitFreq need not be called again after a
            // clear.
            Array.Clear(ChannelHits, 0, ChannelHits.Length);
            Update();
        }

        public void SetTimeStamp(uint timestamp)
        {
            Statistics.SetTimeStamp(timestamp);
        }

        public void InitFreq(NurApi.RegionInfo regionInfo)
        {
            ChannelHits = new int[regionInfo.channelCount];
        }

        public void SetSort(ListViewItemNames column, SortOrder order)
        {
            _sortColumn = column;
            _sortOrder = order;
            int sign = order == SortOrder.Descending ? -1 : 1;

            TagItems.Sort((a, b) =>
            {
                int r = sign * SortKey(a, column).CompareTo(SortKey(b, column));
                // Ties are broken by first-seen order, ascending whatever the direction, which
                // gives a fixed order even though List.Sort is unstable.
                return r != 0 ? r : a.order.CompareTo(b.order);
            });
        }

        static IComparable SortKey(TagItem t, ListViewItemNames column)
        {
            switch (column)
            {
                case ListViewItemNames.Column_EPC: return t.tag.GetEpcString();
                case ListViewItemNames.Column_PC: return t.tag.pc;
                case ListViewItemNames.Column_Timestamp: return t.tag.timestamp;
                case ListViewItemNames.Column_RSSI: return t.tag.rssi;
                case ListViewItemNames.Column_Antenna: return t.tag.antennaId;
                case ListViewItemNames.Column_Found:
                // Found and found % share the seen count, because every item's percentage is seen
                // divided by the same number of rounds, so both sorts give the same order.
                // Column_Tag and Order fall through to the default.
                case ListViewItemNames.Column_FoundPercent: return t.seen;
                default: return t.order;
            }
        }

        void Update()
        {
            if (_updateDelegate != null)
                _updateDelegate(this);
        }
    }
}
