/*
 * A two-column table of inventory figures. Each entry of rows names a caption label and is also
 * its first text. UpdateView recalculates the container's statistics and writes the figures into
 * the value labels in the same order as rows.
 */
using System.Windows.Forms;
using RFID_LIB;

namespace RFID_Demo
{
    // The inventory figures of the tag container: tags, rates, rounds, Q, collisions, averages and peaks.
    public class InventoryInfo : UserControl
    {
        /// <summary>
        /// Entry i captions figures[i] in UpdateView, so the two lists must keep the same length
        /// and order; for example, the third row, infoPeakTagsPerSec, shows s.peakTagsPerSec.
        /// </summary>
        private static readonly string[] rows = {
            "infoUniqueTags", "infoTagsPerSec", "infoPeakTagsPerSec", "infoTagsPerInv", "infoPeakTagsPerInv",
            "infoInventories", "infoRounds", "infoRoundsPerInv", "infoQ", "infoCollisions", "infoInvDuration" };
        private readonly Label[] values = new Label[rows.Length];

        public InventoryInfo()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Name = "infoTLP";
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.AutoScroll = true;
            for (int i = 0; i < rows.Length; i++)
            {
                table.Controls.Add(new Label { Name = rows[i], Text = rows[i], AutoSize = true }, 0, i);
                values[i] = new Label { Text = "0", AutoSize = true };
                table.Controls.Add(values[i], 1, i);
            }
            Controls.Add(table);
        }

        public void UpdateLanguage()
        {
            Lang.TranslateContainer(this);
        }

        public void UpdateView(TagContainer tagList)
        {
            InventoryStatistics s = tagList.Statistics;
            // Recalculated before the fields are read, so the figures reflect the inventories
            // recorded so far.
            s.CalcStatistics();
            // The first figure is the tag count taken straight from the list; the others come from
            // the statistics.
            uint[] figures = {
                (uint)tagList.TagItems.Count, s.tagsPerSec, s.peakTagsPerSec, s.tagsPerInventory, s.peakTagsPerInventory,
                s.inventoryRounds, s.rounds, s.roundsPerInventory, s.qPerInventory, s.collisionsPerInventory, s.inventoryDuration };
            for (int i = 0; i < figures.Length; i++)
                values[i].Text = figures[i].ToString();
        }
    }
}
