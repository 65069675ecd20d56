/*
 * A WinForms user control that shows inventoried RFID tags in a virtual-mode ListView backed by a
 * TagContainer. UpdateView stores the container, sizes the virtual list to its TagItems and, when
 * the list can take focus, asks the container to sort by the remembered column and order,
 * repaints, and pushes the selected tag to any registered callback. RetrieveVirtualItem then
 * returns each row's prebuilt lvitem by index, so list rows and TagItems positions must stay in
 * step. Column clicks, selection, the context menu and keyboard shortcuts all read the same stored
 * container.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using RFID_LIB;
using System.IO;



namespace RFID_Demo
{
    public partial class InventoryVirtualList : UserControl
    {

        /// <summary>
        /// The column index is cast straight to ListViewItemNames when sorting, so column positions
        /// and that enumeration's values are used interchangeably.
        /// </summary>
        private int _sortColumn = 0;
        private SortOrder _sortOrder = SortOrder.Ascending;
        TagContainer _tagList = null;
        public delegate void UpdateSelectedDelegate(TagItem easyTag);
        /// <summary>
        /// Subscribers are combined with +=, so registering the same method twice makes it run
        /// twice per selection.
        /// </summary>
        UpdateSelectedDelegate _updateSelectedDelegate;

        public InventoryVirtualList()
        {
            InitializeComponent();
            // Design-time sample rows are removed before switching to virtual mode, where rows
            // come only from RetrieveVirtualItem.
            invList.Items.Clear();            
            invList.ListViewItemSorter = null;
            invList.VirtualMode = true;
            invList.VirtualListSize = 0;
            invList.RetrieveVirtualItem += invList_RetrieveVirtualItem;
        }

        public event EventHandler SelectedIndexChanged = null;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null)
                this.SelectedIndexChanged(this, e);
        }

        public void SetUpdateSelectedDelegate(UpdateSelectedDelegate updateSelectedDelegate)
        {
            _updateSelectedDelegate += updateSelectedDelegate;
        }

        public View mode
        {
            get { return invList.View; }
            set { invList.View = value; }
        }

        void invList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (_tagList != null) 
            {
                // Row index maps directly to the TagItems index, which relies on VirtualListSize
                // having been set from the same container's count.
                e.Item = _tagList.TagItems[e.ItemIndex].lvitem;
            }
            else
            {
                e.Item = null;
            }
        }

        public void UpdateView(TagContainer tagList)
        {
            _tagList = tagList;

            if (_tagList == null)
            {
                return;
            }

            // The row count is set before sorting so the control asks only for indices that exist
            // in TagItems.
            invList.VirtualListSize = _tagList.TagItems.Count;




            // CanFocus is false while the control is hidden or disabled, so sorting, repainting
            // and the selection callback are skipped then.
            if (invList.CanFocus)
            {
                _tagList.SetSort((ListViewItemNames)_sortColumn, _sortOrder);
                invList.Invalidate();
                UpdateSelected();
            }

        }

        private void invList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Example: clicking column 1 after column 0 sorts column 1 ascending; clicking column
            // 1 again flips it to descending.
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

            // Re-running UpdateView with the same container applies the new column and order.
            UpdateView(_tagList);
        }

        private void invList_SelectedIndexChanged(object sender, EventArgs e)
        {
            {
                UpdateSelected();
            }

            OnSelectedIndexChanged(e);
           
        }





        private void UpdateSelected()
        {
            // Only a single selection is forwarded; none or several selected rows send nothing.
            if (invList.SelectedIndices.Count == 1)
            {
                if (_updateSelectedDelegate != null) 
                {   
                    // Get the tag which is currently selected
                    int idx = invList.SelectedIndices[0];
                    TagItem easyTag = _tagList.TagItems[idx];
                    _updateSelectedDelegate(easyTag);
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // In virtual mode Items.Count reports VirtualListSize, so this is the number of tags
            // last passed in.
            int total = invList.Items.Count;

            cSVToolStripMenuItem.Enabled = (total > 0);
            clearListToolStripMenuItem.Enabled = (total > 0);

            int selItems = invList.SelectedIndices.Count;
            changeEPCToolStripMenuItem.Enabled = (selItems > 0);
            // The Change EPC entry appears only when Configuration.RD_MODE is set.
            changeEPCToolStripMenuItem.Visible = Configuration.RD_MODE;
            copyEPCToClipboardToolStripMenuItem.Enabled = (selItems > 0);
        }

        // File the contents of the table of tags found to a file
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
                _tagList.Clear();
            }
        }

        private void changeEPCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used; the menu item is enabled only when something is
            // selected.
            int idx = invList.SelectedIndices[0];
            TagItem currentTag = _tagList.TagItems[idx];

            FormChangeEPC childFrm = new FormChangeEPC(currentTag.tag.epc);
            childFrm.Show();
        }

        

        private void copyEPCToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyEPC2Clipboard(invList);
        }

        private void invList_KeyDown(object sender, KeyEventArgs e)
        {
            // Select all in the listview
            if (e.Control && e.KeyCode == Keys.A)
            {
                // MultiSelect is switched on here so Ctrl+A can select every row.
                invList.MultiSelect = true;

                for (int i = 0; i < invList.Items.Count; i++)
                {
                    invList.Items[i].Selected = true;
                }

                e.Handled = true;
            }

            // Copy highlighted EPC's to Clipboard:
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopyEPC2Clipboard(invList);
                e.Handled = true;
            }
        }

        private void CopyEPC2Clipboard(ListView lv)
        {
            try
            {
                StringBuilder seb = new StringBuilder();

                // Selected row indices map to TagItems positions; two selected tags give text like
                // "EPC1, EPC2".
                foreach (int selectedItemIndex in lv.SelectedIndices)
                {
                    if (seb.Length > 0)
                        seb.Append(", ");

                    TagItem t = _tagList.TagItems[selectedItemIndex];
                    seb.Append(t.tag.GetEpcString());
                }

                // With nothing selected the text is empty, which makes SetText throw; the catch
                // swallows that along with any clipboard failure.
                Clipboard.SetText(seb.ToString());
            }
            catch (Exception)
            {
            }
        }

      
       
    }


}
