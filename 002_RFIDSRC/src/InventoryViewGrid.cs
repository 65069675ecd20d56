/*
 * Shows a tag list in a two-column list view and keeps it in step with repeated UpdateView calls.
 * Each call appends rows for tags beyond those already shown, up to 200. It then rewrites every
 * row's label and sort text from the cases that Label and Sort choose, picks an icon by how
 * recently the tag was seen, and re-sorts. Selecting exactly one row passes its TagItem to the
 * delegates added through SetUpdateSelectedDelegate. A context menu and Ctrl+A / Ctrl+C export the
 * rows to CSV, clear the tag list or copy EPCs.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using NurApiDotNet;

namespace RFID_LIB
{
    public class InventoryViewGrid : UserControl
    {
        int _mode;
        /// <summary>
        /// _label and _sort hold the case numbers read by LabelValue and SortValue.
        /// </summary>
        int _label;
        int _sort;

        // Values of Label and Sort: the cases of LabelValue / SortValue
        public static class LABEL
        {
            public const int OFF = -1;  // no case: empty label
            public const int ON = 1;    // the tag's EPC
        }

        public static class SORT
        {
            public const int ANTENNA = 2;   // by signal strength (RSSI) at the antenna
        }

        // Values of mode (kept for the designer, not used by the grid)
        public static class MODE
        {
            public const int SLIM = 1;
        }

        private ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// The last list passed to UpdateView, which the Clear List menu item empties.
        /// </summary>
        private TagContainer _tagList = null;

        public delegate void UpdateSelectedDelegate(TagItem easyTag);
        private UpdateSelectedDelegate _updateSelectedDelegate;

        public event EventHandler SelectedIndexChanged;
        protected virtual void OnSelectedIndexChanged(EventArgs e) 
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        /// <summary>
        /// Uses +=, so each call adds another handler and all of them run on a single selection.
        /// </summary>
        public void SetUpdateSelectedDelegate(UpdateSelectedDelegate updateSelectedDelegate)
        {
            _updateSelectedDelegate += updateSelectedDelegate;
        }

        public InventoryViewGrid()
        {
            InitializeComponent();
            // Clear all items used for the designer
            invGrid.Items.Clear();

            lvwColumnSorter = new ListViewColumnSorter();

            // No custom sorter is attached until Sort is assigned.
            invGrid.ListViewItemSorter = null;
        }

        /// <summary>
        /// Copied from the tag list on each UpdateView and used as the divisor for the percentage
        /// case.
        /// </summary>
        uint NumberOfRounds = 0;

        private void InventoryViewGrid_Load(object sender, EventArgs e)
        {
            // The sorter compares column 1, the Sort column filled from SortValue.
            lvwColumnSorter.SortColumn = 1;
            lvwColumnSorter.Order = SortOrder.Ascending;
            lvwColumnSorter.Type = ListViewColumnSorter.SortType.Text;
        }

        public ListView.SelectedListViewItemCollection SelectedItems
        { get { return invGrid.SelectedItems; } }

        public int mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public int Label
        {
            get { return _label; }
            set { _label = value; UpdateLabels(); }
        }

        public int Sort
        {
            get { return _sort; }
            set
            {
                _sort = value;

                // Case 1 (EPC) compares as text; every other case compares as a number, so "9"
                // sorts before "10".
                if (_sort == 1)
                    lvwColumnSorter.Type = ListViewColumnSorter.SortType.Text;
                else
                    lvwColumnSorter.Type = ListViewColumnSorter.SortType.Number;

                // Attaching the sorter here turns on custom sorting, and UpdateLabels then
                // rewrites the texts it compares.
                invGrid.ListViewItemSorter = lvwColumnSorter;
                UpdateLabels();
            }
        }

        public SortOrder Order
        {
            get { return lvwColumnSorter.Order; }
            set { lvwColumnSorter.Order = value; }
        }

        /// <summary>
        /// Each text is assigned only when it differs; SubItems[0] is the row's own Text.
        /// </summary>
        private void UpdateLabels()
        {
            for (int i = 0; i < invGrid.Items.Count; ++i)
            {
                TagItem tagItem = invGrid.Items[i].Tag as TagItem;

                String s = LabelValue(tagItem);
                if (s != invGrid.Items[i].SubItems[0].Text)
                    invGrid.Items[i].SubItems[0].Text = s;

                s = SortValue(tagItem);
                if (s != invGrid.Items[i].SubItems[1].Text)
                    invGrid.Items[i].SubItems[1].Text = s;
            }
        }

        public void UpdateView(TagContainer tagList)
        {
            _tagList = tagList;
            NumberOfRounds = tagList.NumberOfRounds;

            // An empty list drops all rows and re-enables the grid, which undoes the disable
            // applied above 200 tags.
            if (tagList.TagItems.Count == 0)
            { 
                invGrid.Items.Clear();
                invGrid.View = View.LargeIcon;
                invGrid.Enabled = true;
                return;
            }

            // A disabled or hidden grid cannot take focus, so the update is skipped. Once the grid
            // is disabled above 200 tags, later calls stop here until an empty list arrives.
            if (invGrid.CanFocus == false)
                return;

            int numItemsToShow = tagList.TagItems.Count;

            // Limit the amount of to show items to 200
            if (numItemsToShow > 200)
            {
                numItemsToShow = 200;
                invGrid.Enabled = false;
            }

            invGrid.BeginUpdate();

            // Rows are matched to the container by index after it is sorted by Order. With 5 rows
            // and 8 tags, tags 5 to 7 become new rows, and existing rows keep the TagItem they
            // were created with.
            tagList.SetSort(ListViewItemNames.Order, SortOrder.Ascending);

            if (numItemsToShow - invGrid.Items.Count > 0)
            { 
                ListViewItem[] range = new ListViewItem[numItemsToShow - invGrid.Items.Count];

                int idx = 0;
                for (int i = invGrid.Items.Count; i < numItemsToShow; ++i)
                {
                    range[idx] = new ListViewItem(LabelValue(tagList.TagItems[i]));
                    range[idx].SubItems.Add(SortValue(tagList.TagItems[i]));
                    range[idx].Tag = tagList.TagItems[i];
                    idx++;
                }

                invGrid.Items.AddRange(range);
            }

            // Every row's texts are rewritten because seen, rssi and the round count change
            // between calls.
            for (int i = 0; i < invGrid.Items.Count; ++i)
            {
                TagItem tagItem = invGrid.Items[i].Tag as TagItem;

                invGrid.Items[i].Text = LabelValue(tagItem);
                invGrid.Items[i].SubItems[1].Text = SortValue(tagItem);

                // Icon 0 means seen in the latest round, 1 within the previous 9 rounds, and 2
                // otherwise. With 20 rounds and lastSeenRound 12 the gap is 8, giving icon 1.
                if (tagItem.lastSeenRound == tagList.NumberOfRounds)
                { 
                    if (invGrid.Items[i].ImageIndex != 0)
                        invGrid.Items[i].ImageIndex = 0;
                }
                else if (tagList.NumberOfRounds - tagItem.lastSeenRound < 10)
                { 
                    if (invGrid.Items[i].ImageIndex != 1)
                        invGrid.Items[i].ImageIndex = 1;
                }
                else
                { 
                    if (invGrid.Items[i].ImageIndex != 2)
                        invGrid.Items[i].ImageIndex = 2;
                }
            }

            if (invGrid.SelectedItems.Count > 0 && invGrid.CanFocus)
                UpdateSelected();

            // Sorting runs after the texts change so that the order follows the new values;
            // EndUpdate then redraws once.
            invGrid.Sort();

            invGrid.EndUpdate();
        }

        /// <summary>
        /// Case 4 is the share of rounds in which the tag was seen: seen 30 of 40 rounds gives 3000
        /// / 40 = 75, shown as "75 %". Any other case number, such as LABEL.OFF, gives an empty
        /// string.
        /// </summary>
        private string LabelValue(TagItem easyTag)
        {
            switch (_label)
            {
                case 0: return easyTag.order.ToString();
                case 1: return easyTag.tag.GetEpcString();
                case 2: return easyTag.tag.rssi.ToString();
                case 3: return easyTag.seen.ToString();
                case 4: return Convert.ToString((100 * easyTag.seen) / NumberOfRounds) + " %";
                default: return "";
            }
        }

        /// <summary>
        /// Same cases as LabelValue, but case 4 leaves out " %" so the column can be compared as a
        /// number.
        /// </summary>
        private string SortValue(TagItem easyTag)
        {
            switch (_sort)
            {
                case 0: return easyTag.order.ToString();
                case 1: return easyTag.tag.GetEpcString();
                case 2: return easyTag.tag.rssi.ToString();
                case 3: return easyTag.seen.ToString();
                case 4: return Convert.ToString((100 * easyTag.seen) / NumberOfRounds);
                default: return "";
            }
        }

        private void invGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelected();
            OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Only a single selection is passed on; with several rows selected, no delegate runs.
        /// </summary>
        private void UpdateSelected()
        {
            if (invGrid.SelectedItems.Count == 1)
            {
                if (_updateSelectedDelegate != null)
                {
                    ListViewItem lvi = invGrid.SelectedItems[0];
                    TagItem easyTag = (TagItem)lvi.Tag;

                    if (_updateSelectedDelegate != null)
                        _updateSelectedDelegate(easyTag);
                }
            }
        }

        /// <summary>
        /// Large icons are used when the grid is not scrollable and small icons otherwise; Resize
        /// also routes here.
        /// </summary>
        private void invGrid_SizeChanged(object sender, EventArgs e)
        {
            if (invGrid.Scrollable == false)
                invGrid.View = View.LargeIcon;
            else
                invGrid.View = View.SmallIcon;
        }

        private void invGrid_Resize(object sender, EventArgs e)
        {
            invGrid_SizeChanged(sender, e);
        }

        /// <summary>
        /// Export and clear need at least one row, and copying needs at least one selected row.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            int numItemsInList = invGrid.Items.Count;

            cSVToolStripMenuItem.Enabled = (numItemsInList > 0);
            clearListToolStripMenuItem.Enabled = (numItemsInList > 0);

            int numSelectedItems = invGrid.SelectedIndices.Count;

            copyEPCToClipboardToolStripMenuItem.Enabled = (numSelectedItems > 0);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
                ListViewToCSVClass.ListViewToCSV(invGrid, saveFileDialog1.FileName);
        }

        /// <summary>
        /// Only the container is cleared; the rows are removed by the next UpdateView that sees it
        /// empty.
        /// </summary>
        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_tagList != null)
                _tagList.Clear();
        }

        private void copyEPCToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyEPC2Clipboard(invGrid);
        }

        private void invGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                // MultiSelect is switched on first so that every row can stay selected at once.
                invGrid.MultiSelect = true;
                foreach (ListViewItem lvitem in invGrid.Items)
                {
                    lvitem.Selected = true;
                }

                e.Handled = true;
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopyEPC2Clipboard(invGrid);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Joins the selected EPCs with ", ", for example "E1, E2". Any exception while building or
        /// setting the text is dropped.
        /// </summary>
        void CopyEPC2Clipboard(ListView lv)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                foreach (ListViewItem lvitem in lv.SelectedItems)
                {
                    if (sb.Length > 0)
                        sb.Append(", ");

                    TagItem tagItem = lvitem.Tag as TagItem;

                    sb.Append(tagItem.tag.GetEpcString());
                }
                System.Windows.Forms.Clipboard.SetText(sb.ToString());
            }
            catch (Exception) { }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryViewGrid));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "AAA",
            "000"}, 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "BBB",
            "111"}, 1);
            this.imageList64 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyEPCToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList64Tags = new System.Windows.Forms.ImageList(this.components);
            this.imageList32Tags = new System.Windows.Forms.ImageList(this.components);
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.invGrid = new DbListView();
            this.columnLabel = new System.Windows.Forms.ColumnHeader();
            this.columnSort = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList64
            // 
            this.imageList64.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList64.ImageStream")));
            TagIcons.Fill(this.imageList64, 64, TagIcons.Green, TagIcons.Orange, TagIcons.Grey);
            this.imageList64.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList64.Images.SetKeyName(0, "rfid_chip_green.png");
            this.imageList64.Images.SetKeyName(1, "rfid_chip_orange.png");
            this.imageList64.Images.SetKeyName(2, "rfid_chip_gray.png");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cSVToolStripMenuItem,
            this.copyEPCToClipboardToolStripMenuItem,
            this.clearListToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(198, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.cSVToolStripMenuItem.Text = "Export Tags to CSV -file";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // copyEPCToClipboardToolStripMenuItem
            // 
            this.copyEPCToClipboardToolStripMenuItem.Name = "copyEPCToClipboardToolStripMenuItem";
            this.copyEPCToClipboardToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.copyEPCToClipboardToolStripMenuItem.Text = "Copy EPC to Clipboard";
            this.copyEPCToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyEPCToClipboardToolStripMenuItem_Click);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.clearListToolStripMenuItem.Text = "Clear List";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // imageList64Tags
            // 
            this.imageList64Tags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList64Tags.ImageStream")));
            TagIcons.Fill(this.imageList64Tags, 64, TagIcons.Orange, TagIcons.Peach, TagIcons.Grey, TagIcons.Black, TagIcons.Turquoise);
            this.imageList64Tags.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList64Tags.Images.SetKeyName(0, "Tag-icon-orange-64px-WEB.png");
            this.imageList64Tags.Images.SetKeyName(1, "Tag-icon-peach-64px-WEB.png");
            this.imageList64Tags.Images.SetKeyName(2, "Tag-icon-grey-64px-WEB.png");
            this.imageList64Tags.Images.SetKeyName(3, "Tag-icon-black-64px-WEB.png");
            this.imageList64Tags.Images.SetKeyName(4, "Tag-icon-turqoise-64px-WEB.png");
            // 
            // imageList32Tags
            // 
            this.imageList32Tags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32Tags.ImageStream")));
            TagIcons.Fill(this.imageList32Tags, 32, TagIcons.Orange, TagIcons.Peach, TagIcons.Grey, TagIcons.Turquoise, TagIcons.Black);
            this.imageList32Tags.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32Tags.Images.SetKeyName(0, "Tag-icon-orange-WEB.png");
            this.imageList32Tags.Images.SetKeyName(1, "Tag-icon-peach-WEB.png");
            this.imageList32Tags.Images.SetKeyName(2, "Tag-icon-grey-WEB.png");
            this.imageList32Tags.Images.SetKeyName(3, "Tag-icon-turqoise-WEB.png");
            this.imageList32Tags.Images.SetKeyName(4, "Tag-icon-black-WEB.png");
            // 
            // imageList32
            // 
            this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream")));
            TagIcons.Fill(this.imageList32, 32, TagIcons.Green, TagIcons.Orange, TagIcons.Grey);
            this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32.Images.SetKeyName(0, "rfid_chip32_green.png");
            this.imageList32.Images.SetKeyName(1, "rfid_chip32_orange.png");
            this.imageList32.Images.SetKeyName(2, "rfid_chip32_gray.png");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            this.saveFileDialog1.FilterIndex = 0;
            // 
            // invGrid
            // 
            this.invGrid.AllowColumnReorder = true;
            this.invGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.invGrid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnLabel,
            this.columnSort});
            this.invGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.invGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGrid.FullRowSelect = true;
            this.invGrid.GridLines = true;
            this.invGrid.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            this.invGrid.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.invGrid.LargeImageList = this.imageList64Tags;
            this.invGrid.Location = new System.Drawing.Point(0, 0);
            this.invGrid.Margin = new System.Windows.Forms.Padding(10);
            this.invGrid.Name = "invGrid";
            this.invGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.invGrid.ShowItemToolTips = true;
            this.invGrid.Size = new System.Drawing.Size(505, 315);
            this.invGrid.SmallImageList = this.imageList32Tags;
            this.invGrid.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.invGrid.TabIndex = 19;
            this.invGrid.UseCompatibleStateImageBehavior = false;
            this.invGrid.Resize += new System.EventHandler(this.invGrid_Resize);
            this.invGrid.SelectedIndexChanged += new System.EventHandler(this.invGrid_SelectedIndexChanged);
            this.invGrid.SizeChanged += new System.EventHandler(this.invGrid_SizeChanged);
            this.invGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.invGrid_KeyDown);
            // 
            // columnLabel
            // 
            this.columnLabel.Text = "Label";
            // 
            // columnSort
            // 
            this.columnSort.Text = "Sort";
            // 
            // InventoryViewGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.invGrid);
            this.Name = "InventoryViewGrid";
            this.Size = new System.Drawing.Size(505, 315);
            this.Load += new System.EventHandler(this.InventoryViewGrid_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DbListView invGrid;
        private System.Windows.Forms.ColumnHeader columnLabel;
        private System.Windows.Forms.ImageList imageList64;
        private System.Windows.Forms.ColumnHeader columnSort;
        private System.Windows.Forms.ImageList imageList32;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem clearListToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList64Tags;
        private System.Windows.Forms.ImageList imageList32Tags;
        private System.Windows.Forms.ToolStripMenuItem copyEPCToClipboardToolStripMenuItem;
    }
}
