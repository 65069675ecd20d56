/*
 * Wraps a reader tag with bookkeeping fields and builds its list-view row: "0", EPC, hex PC bits,
 * timestamp, RSSI, antenna, seen count and an empty cell.
 */
using System;
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_LIB
{
    public class TagItem
    {
        public TagItem(NurApi.Tag newTag)
        {
            tag = newTag;
            lvitem = new ListViewItem("0");
            lvitem.SubItems.Add(tag.GetEpcString());
            lvitem.SubItems.Add(tag.pc.ToString("X")); // protocol bits
            lvitem.SubItems.Add(tag.timestamp.ToString());
            lvitem.SubItems.Add(tag.rssi.ToString());
            // Antenna is shown one-based, so antennaId 0 appears as 1.
            lvitem.SubItems.Add(Convert.ToString(tag.antennaId + 1)); // antenna id
            // Field initializers run before the constructor body, so this cell starts at 1.
            lvitem.SubItems.Add(seen.ToString());
            lvitem.SubItems.Add("");

            lvitem.ImageIndex = 0;
        }

        public int seen = 1;              
         
        public int order;
        public uint lastSeenRound;
        public uint lastSeenTimestamp;
        public NurApi.Tag tag;
        public ListViewItem lvitem;
    }
}
