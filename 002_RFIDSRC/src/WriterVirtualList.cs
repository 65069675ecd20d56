/*
 * A WinForms user control that shows the tags held in a TagContainer through a virtual-mode list
 * view, building each row on demand from the tag item's own list item. UpdateView is the single
 * refresh path: it stores the container, sets the row count and, when the list can take focus,
 * sorts the container by the chosen column, redraws and re-reports the selected tag. Column clicks
 * change the sort state and call UpdateView again. Selection changes feed two tag delegates and
 * the SelectedIndexChanged event. A context menu and Ctrl shortcuts export rows, clear the
 * container and copy EPCs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RFID_LIB
{
    public class WriterVirtualList : UserControl
    {
        private int _sortColumn;
        private SortOrder _sortOrder = SortOrder.Ascending;
        /// <summary>
        /// Maps a column index to the field the container sorts by, so _sortColumn must stay within
        /// 0 to 4, matching the five columns added in InitializeComponent.
        /// </summary>
        private ListViewItemNames[] sortTbl = new ListViewItemNames[] { ListViewItemNames.Column_Tag, ListViewItemNames.Column_PC, ListViewItemNames.Column_EPC, ListViewItemNames.Column_RSSI, ListViewItemNames.Column_Antenna };
        private TagContainer _tagList;

        public WriterVirtualList()
        {
            InitializeComponent();

            // The designer adds sample items, and WinForms will not switch a list to virtual mode
            // while Items holds entries, so they are cleared first.
            invList.Items.Clear();
            invList.ListViewItemSorter = null;
            invList.VirtualMode = true;
            invList.VirtualListSize = 0;
            invList.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(invList_RetrieveVirtualItem);
        }

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        public delegate void UpdateTagDelegate(TagItem easyTag);
        /// <summary>
        /// Called only when the user changes the selection, while the private delegate below is
        /// also called after every sorted refresh.
        /// </summary>
        public UpdateTagDelegate SelectedTagChanged;
        UpdateTagDelegate _updateSelectedTagDelegate;

        public void SetUpdateSelectedDelegate(UpdateTagDelegate updateSelectedDelegate)
        {
            // Uses += so repeated calls chain handlers, and every registered one is invoked.
            _updateSelectedTagDelegate += updateSelectedDelegate;
        }

        public View mode
        {
            get
            {
                return invList.View;
            }
            set
            {
                invList.View = value;
            }
        }

        private void invList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (_tagList != null)
            {
                // Copies the text of five subitems and the image index into a new item.
                // e.ItemIndex stays below TagItems.Count only because UpdateView keeps
                // VirtualListSize equal to that count.
                ListViewItem item = new ListViewItem(_tagList.TagItems[e.ItemIndex].lvitem.SubItems[(int)ListViewItemNames.Column_Tag].Text);
                item.SubItems.Add(_tagList.TagItems[e.ItemIndex].lvitem.SubItems[(int)ListViewItemNames.Column_PC].Text);
                item.SubItems.Add(_tagList.TagItems[e.ItemIndex].lvitem.SubItems[(int)ListViewItemNames.Column_EPC].Text);
                item.SubItems.Add(_tagList.TagItems[e.ItemIndex].lvitem.SubItems[(int)ListViewItemNames.Column_RSSI].Text);
                item.SubItems.Add(_tagList.TagItems[e.ItemIndex].lvitem.SubItems[(int)ListViewItemNames.Column_Antenna].Text);
                item.ImageIndex = _tagList.TagItems[e.ItemIndex].lvitem.ImageIndex;
                e.Item = item;
            }
            else
                e.Item = null;
        }

        public void UpdateView(TagContainer tagList)
        {
            _tagList = tagList;

            if (_tagList == null)
                return;

            // The row count is updated before the focus check, so it stays current even when
            // sorting and redrawing are skipped.
            invList.VirtualListSize = _tagList.TagItems.Count;

            if (!invList.CanFocus)
                return;

            // Rows are fetched from TagItems by index, so sorting the container reorders the
            // display. Invalidate makes the list fetch rows again, and UpdateSelected then reports
            // whatever tag now sits at the selected index.
            _tagList.SetSort(sortTbl[_sortColumn], _sortOrder);
            invList.Invalidate();

            UpdateSelected(false);
        }

        private void invList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Example: if column 2 is sorted ascending, clicking it again sorts it descending,
            // while clicking column 3 sorts column 3 ascending.
            if (e.Column == _sortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_sortOrder == SortOrder.Ascending)
                {
                    _sortOrder = SortOrder.Descending;
                }
                else
                {
                    _sortOrder = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _sortColumn = e.Column;
                _sortOrder = SortOrder.Ascending;
            }

            invList.SetSortIcon(_sortColumn, _sortOrder);

            //Update TagList
            UpdateView(_tagList);
        }

        private void invList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelected(true);
            OnSelectedIndexChanged(e);
        }

        private void UpdateSelected(bool selectionChanged)
        {
            // Only update selected tag if only one item is selected...
            if (invList.SelectedIndices.Count != 1)
                return;

            // Reached only when exactly one row is selected, so a single tag is reported.
            int selIndex = invList.SelectedIndices[0];
            TagItem tempTag = _tagList.TagItems[selIndex];

            if (selectionChanged)
            {
                if (SelectedTagChanged != null)
                    SelectedTagChanged(tempTag);
            }

            if (_updateSelectedTagDelegate != null)
                _updateSelectedTagDelegate(tempTag);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // In virtual mode Items.Count equals VirtualListSize. Export and clear need rows, and
            // copy needs at least one selected row.
            int itemCnt = invList.Items.Count;
            cSVToolStripMenuItem.Enabled = (itemCnt > 0);
            clearListToolStripMenuItem.Enabled = (itemCnt > 0);

            // Count selected item(s)
            int selItem = invList.SelectedIndices.Count;
            copyEPCToClipboardToolStripMenuItem.Enabled = (selItem > 0);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ListViewToCSVClass.ListViewToCSV(invList, saveFileDialog1.FileName);
            }
        }

        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_tagList != null)
            {
                // The list is not resized here, so the view reflects the emptied container only on
                // the next UpdateView call.
                _tagList.Clear();
            }
        }

        private void copyEPCToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyEPC2Clipboard(invList);
        }

        private void invList_KeyDown(object sender, KeyEventArgs e)
        {
            //if user press CTRL-A ==> select all items
            if (e.Control && (e.KeyCode == Keys.A))
            {
                // Turns on multi-select before selecting rows, and it stays on afterwards. Each
                // Items[i] access asks the retrieve handler for that row.
                invList.MultiSelect = true;
                for (int i = 0; i < invList.Items.Count; i++)
                {
                    invList.Items[i].Selected = true;
                }
                e.Handled = true;
            }

            //if user press CTRL-C ==> copy selected item(s) to clipboard
            if (e.Control && (e.KeyCode == Keys.C))
            {
                CopyEPC2Clipboard(invList);
                e.Handled = true;
            }
        }

        private void CopyEPC2Clipboard(ListView lv)
        {
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                // Joins the EPCs of the selected rows in index order. For example, two selected
                // rows give "EPC1, EPC2".
                foreach (int index in lv.SelectedIndices)
                {
                    if (strBuilder.Length > 0)
                    {
                        strBuilder.Append(", ");
                    }
                    TagItem tag = _tagList.TagItems[index];
                    strBuilder.Append(tag.tag.GetEpcString());
                }
                // With nothing selected the string is empty, which Clipboard.SetText rejects. That
                // exception, like any clipboard failure, is swallowed and leaves the clipboard
                // unchanged.
                Clipboard.SetText(strBuilder.ToString());
            }
            catch (Exception)
            {
            }
        }

        private IContainer components;
        private DbListView invList;
        private ColumnHeader columnEPC;
        private ColumnHeader columnPC;
        private ColumnHeader columnRSSI;
        private ColumnHeader columnTag;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cSVToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem clearListToolStripMenuItem;
        private ColumnHeader Antenna;
        private ImageList imageList16;
        private ToolStripMenuItem copyEPCToClipboardToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu and image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The sample items are removed by the constructor, the icons
        /// are filled through TagIcons, and the column order here is the order sortTbl relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WriterVirtualList));
            ListViewItem listViewItem1 = new ListViewItem(new string[] { "2", "0123456789" }, 0);
            ListViewItem listViewItem2 = new ListViewItem(new string[] { "1", "300833B2DDD9048035050000", "nbvbnvbn" }, 0);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.cSVToolStripMenuItem = new ToolStripMenuItem();
            this.clearListToolStripMenuItem = new ToolStripMenuItem();
            this.saveFileDialog1 = new SaveFileDialog();
            this.imageList16 = new ImageList(this.components);
            this.invList = new DbListView();
            this.columnTag = new ColumnHeader();
            this.columnPC = new ColumnHeader();
            this.columnEPC = new ColumnHeader();
            this.columnRSSI = new ColumnHeader();
            this.Antenna = new ColumnHeader();
            this.copyEPCToClipboardToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.cSVToolStripMenuItem,
            this.copyEPCToClipboardToolStripMenuItem,
            this.clearListToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(198, 92);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new Size(197, 22);
            this.cSVToolStripMenuItem.Text = "Export Tags to CSV -file";
            this.cSVToolStripMenuItem.Click += new EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new Size(197, 22);
            this.clearListToolStripMenuItem.Text = "Clear List";
            this.clearListToolStripMenuItem.Click += new EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            this.saveFileDialog1.FilterIndex = 0;
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            RFID_LIB.TagIcons.Fill(this.imageList16, 16, RFID_LIB.TagIcons.Orange, RFID_LIB.TagIcons.Peach, RFID_LIB.TagIcons.Grey, RFID_LIB.TagIcons.Turquoise, RFID_LIB.TagIcons.Black);
            this.imageList16.TransparentColor = Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "Tag-icon-orange-WEB.png");
            this.imageList16.Images.SetKeyName(1, "Tag-icon-peach-WEB.png");
            this.imageList16.Images.SetKeyName(2, "Tag-icon-grey-WEB.png");
            this.imageList16.Images.SetKeyName(3, "Tag-icon-turqoise-WEB.png");
            this.imageList16.Images.SetKeyName(4, "Tag-icon-black-WEB.png");
            // 
            // invList
            // 
            this.invList.AllowColumnReorder = true;
            this.invList.BorderStyle = BorderStyle.None;
            this.invList.Columns.AddRange(new ColumnHeader[] {
            this.columnTag,
            this.columnPC,
            this.columnEPC,
            this.columnRSSI,
            this.Antenna});
            this.invList.ContextMenuStrip = this.contextMenuStrip1;
            this.invList.Dock = DockStyle.Fill;
            this.invList.FullRowSelect = true;
            this.invList.GridLines = true;
            this.invList.HideSelection = false;
            listViewItem2.Tag = "";
            this.invList.Items.AddRange(new ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.invList.LargeImageList = this.imageList16;
            this.invList.Location = new Point(0, 0);
            this.invList.Margin = new Padding(10);
            this.invList.Name = "invList";
            this.invList.RightToLeft = RightToLeft.No;
            this.invList.Size = new Size(505, 315);
            this.invList.SmallImageList = this.imageList16;
            this.invList.TabIndex = 19;
            this.invList.UseCompatibleStateImageBehavior = false;
            this.invList.View = View.Details;
            this.invList.SelectedIndexChanged += new EventHandler(this.invList_SelectedIndexChanged);
            this.invList.ColumnClick += new ColumnClickEventHandler(this.invList_ColumnClick);
            this.invList.KeyDown += new KeyEventHandler(this.invList_KeyDown);
            // 
            // columnTag
            // 
            this.columnTag.Text = "Tag #";
            this.columnTag.Width = 46;
            // 
            // columnPC
            // 
            this.columnPC.Text = "PC (Hex)";
            this.columnPC.Width = 58;
            // 
            // columnEPC
            // 
            this.columnEPC.Text = "EPC (Hex)";
            this.columnEPC.Width = 173;
            // 
            // columnRSSI
            // 
            this.columnRSSI.Text = "RSSI";
            this.columnRSSI.Width = 40;
            // 
            // Antenna
            // 
            this.Antenna.Text = "Antenna";
            this.Antenna.Width = 56;
            // 
            // copyEPCToClipboardToolStripMenuItem
            // 
            this.copyEPCToClipboardToolStripMenuItem.Name = "copyEPCToClipboardToolStripMenuItem";
            this.copyEPCToClipboardToolStripMenuItem.Size = new Size(197, 22);
            this.copyEPCToClipboardToolStripMenuItem.Text = "Copy EPC to Clipboard";
            this.copyEPCToClipboardToolStripMenuItem.Click += new EventHandler(this.copyEPCToClipboardToolStripMenuItem_Click);
            // 
            // WriterVirtualList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.invList);
            this.Name = "WriterVirtualList";
            this.Size = new Size(505, 315);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
