/*
 * Shows the selected tag's fields in a fixed two-column list. The constructor creates one row per
 * name, and UpdateView fills the value column from the tag's record in the same order.
 */
using System;
using System.Windows.Forms;

namespace RFID_LIB
{
    // Details of the selected tag as name / value rows
    public class TagInfo : UserControl
    {
        /// <summary>
        /// Row i is filled from value i in UpdateView, so both lists must keep the same order and
        /// length.
        /// </summary>
        static readonly string[] names = { "EPC", "PC", "RSSI", "Antenna", "Channel", "Frequency", "Found", "Tag #", "Last seen round", "Timestamp" };

        ListView list;

        public TagInfo()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            list = new ListView();
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            list.Columns.Add("Name", 100);
            list.Columns.Add("Value", 200);
            foreach (string name in names)
                list.Items.Add(name).SubItems.Add("");
            Controls.Add(list);
            Name = "TagInfo";
        }

        public void UpdateView(TagItem tagItem)
        {
            NurApiDotNet.NurApi.Tag t = tagItem.tag;
            // The antenna is shown one-based. The frequency, held in kHz, is shown in MHz with
            // three decimals, so 866300 becomes 866.300 MHz.
            string[] values =
            {
                t.GetEpcString(),
                t.pc.ToString("X4"),
                t.rssi + " dBm",
                Convert.ToString(t.antennaId + 1),
                t.channel.ToString(),
                (t.frequency / 1000.0).ToString("0.000") + " MHz",
                tagItem.seen.ToString(),
                tagItem.order.ToString(),
                tagItem.lastSeenRound.ToString(),
                tagItem.lastSeenTimestamp.ToString()
            };
            for (int i = 0; i < values.Length; i++)
                list.Items[i].SubItems[1].Text = values[i];
        }
    }
}
