namespace RFID_Demo
{
    partial class InventoryVirtualList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "2",
            "0123456789"}, 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "300833B2DDD9048035050000",
            "nbvbnvbn"}, 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryVirtualList));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeEPCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.invList = new RFID_LIB.DbListView();
            this.columnTag = new System.Windows.Forms.ColumnHeader();
            this.columnEPC = new System.Windows.Forms.ColumnHeader();
            this.columnPC = new System.Windows.Forms.ColumnHeader();
            this.columnTime = new System.Windows.Forms.ColumnHeader();
            this.columnRSSI = new System.Windows.Forms.ColumnHeader();
            this.Antenna = new System.Windows.Forms.ColumnHeader();
            this.columnSeen = new System.Windows.Forms.ColumnHeader();
            this.columnSeenPresent = new System.Windows.Forms.ColumnHeader();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.copyEPCToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cSVToolStripMenuItem,
            this.copyEPCToClipboardToolStripMenuItem,
            this.clearListToolStripMenuItem,
            this.changeEPCToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(198, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.cSVToolStripMenuItem.Text = "Export Tags to CSV -file";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.clearListToolStripMenuItem.Text = "Clear List";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // changeEPCToolStripMenuItem
            // 
            this.changeEPCToolStripMenuItem.Name = "changeEPCToolStripMenuItem";
            this.changeEPCToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.changeEPCToolStripMenuItem.Text = "Change EPC";
            this.changeEPCToolStripMenuItem.Click += new System.EventHandler(this.changeEPCToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            this.saveFileDialog1.FilterIndex = 0;
            // 
            // invList
            // 
            this.invList.AllowColumnReorder = true;
            this.invList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.invList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTag,
            this.columnEPC,
            this.columnPC,
            this.columnTime,
            this.columnRSSI,
            this.Antenna,
            this.columnSeen,
            this.columnSeenPresent});
            this.invList.ContextMenuStrip = this.contextMenuStrip1;
            this.invList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invList.FullRowSelect = true;
            this.invList.GridLines = true;
            this.invList.HideSelection = false;
            listViewItem2.Tag = "";
            this.invList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.invList.LargeImageList = this.imageList16;
            this.invList.Location = new System.Drawing.Point(0, 0);
            this.invList.Margin = new System.Windows.Forms.Padding(10);
            this.invList.Name = "invList";
            this.invList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.invList.Size = new System.Drawing.Size(505, 315);
            this.invList.SmallImageList = this.imageList16;
            this.invList.TabIndex = 19;
            this.invList.UseCompatibleStateImageBehavior = false;
            this.invList.View = System.Windows.Forms.View.Details;
            this.invList.SelectedIndexChanged += new System.EventHandler(this.invList_SelectedIndexChanged);
            this.invList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.invList_ColumnClick);
            this.invList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.invList_KeyDown);
            // 
            // columnTag
            // 
            this.columnTag.Text = "Tag #";
            this.columnTag.Width = 46;
            // 
            // columnEPC
            // 
            this.columnEPC.Text = "EPC (Hex)";
            this.columnEPC.Width = 173;
            // 
            // columnPC
            // 
            this.columnPC.Text = "PC (Hex)";
            // 
            // columnTime
            // 
            this.columnTime.Text = "Timestamp";
            this.columnTime.Width = 65;
            // 
            // columnRSSI
            // 
            this.columnRSSI.Text = "RSSI";
            // 
            // Antenna
            // 
            this.Antenna.Text = "Antenna";
            // 
            // columnSeen
            // 
            this.columnSeen.Text = "Found";
            // 
            // columnSeenPresent
            // 
            this.columnSeenPresent.Text = "Found %";
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            RFID_LIB.TagIcons.Fill(this.imageList16, 16, RFID_LIB.TagIcons.Orange, RFID_LIB.TagIcons.Peach, RFID_LIB.TagIcons.Grey, RFID_LIB.TagIcons.Turquoise, RFID_LIB.TagIcons.Black);
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "Tag-icon-orange-WEB.png");
            this.imageList16.Images.SetKeyName(1, "Tag-icon-peach-WEB.png");
            this.imageList16.Images.SetKeyName(2, "Tag-icon-grey-WEB.png");
            this.imageList16.Images.SetKeyName(3, "Tag-icon-black-WEB.png");
            this.imageList16.Images.SetKeyName(4, "Tag-icon-turqoise-WEB.png");
            // 
            // copyEPCToClipboardToolStripMenuItem
            // 
            this.copyEPCToClipboardToolStripMenuItem.Name = "copyEPCToClipboardToolStripMenuItem";
            this.copyEPCToClipboardToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.copyEPCToClipboardToolStripMenuItem.Text = "Copy EPC to Clipboard";
            this.copyEPCToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyEPCToClipboardToolStripMenuItem_Click);
            // 
            // InventoryVirtualList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.invList);
            this.Name = "InventoryVirtualList";
            this.Size = new System.Drawing.Size(505, 315);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RFID_LIB.DbListView invList;
        private System.Windows.Forms.ColumnHeader columnEPC;
        private System.Windows.Forms.ColumnHeader columnPC;
        private System.Windows.Forms.ColumnHeader columnTime;
        private System.Windows.Forms.ColumnHeader columnRSSI;
        private System.Windows.Forms.ColumnHeader columnSeen;
        private System.Windows.Forms.ColumnHeader columnSeenPresent;
        private System.Windows.Forms.ColumnHeader columnTag;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem clearListToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader Antenna;
        private System.Windows.Forms.ToolStripMenuItem changeEPCToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.ToolStripMenuItem copyEPCToClipboardToolStripMenuItem;
    }
}
