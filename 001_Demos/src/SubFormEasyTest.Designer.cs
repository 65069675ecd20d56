namespace RFID_Demo
{
    partial class SubFormEasyTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubFormEasyTest));
            this.baseTLP = new System.Windows.Forms.TableLayoutPanel();
            this.titleTLP = new System.Windows.Forms.TableLayoutPanel();
            this.title = new System.Windows.Forms.Label();
            this.titleDesc = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.settingsTabCtrl = new System.Windows.Forms.TabControl();
            this.setEasyTab = new System.Windows.Forms.TabPage();
            this.basicSettingsTLP = new System.Windows.Forms.TableLayoutPanel();
            this.setEasyRegion = new System.Windows.Forms.Label();
            this.setEasyRange = new System.Windows.Forms.Label();
            this.distanceCombo = new RFID_Demo.NurComboBox();
            this.regionCombo = new RFID_Demo.NurComboBox();
            this.setEasySingleRead = new System.Windows.Forms.RadioButton();
            this.setEasyContRead = new System.Windows.Forms.RadioButton();
            this.invBtn = new System.Windows.Forms.Button();
            this.easySettingsLabel = new System.Windows.Forms.Label();
            this.viewTabCtrl = new System.Windows.Forms.TabControl();
            this.invGridTab = new System.Windows.Forms.TabPage();
            this.invGridTLP = new System.Windows.Forms.TableLayoutPanel();
            this.invGridBody = new System.Windows.Forms.Label();
            this.inventoryViewGrid = new RFID_LIB.InventoryViewGrid();
            this.invGridTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.invGridSymbBody = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.invGridSymbGreen = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.invGridSymbOrange = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.invGridSymbGray = new System.Windows.Forms.Label();
            this.bodyText = new System.Windows.Forms.Label();
            this.infoTabCtrl = new System.Windows.Forms.TabControl();
            this.invInfoTab = new System.Windows.Forms.TabPage();
            this.inventoryInfo = new RFID_Demo.InventoryInfo();
            this.tagInfoTab = new System.Windows.Forms.TabPage();
            this.tagInfo = new RFID_LIB.TagInfo();
            this.baseTLP.SuspendLayout();
            this.titleTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.settingsTabCtrl.SuspendLayout();
            this.setEasyTab.SuspendLayout();
            this.basicSettingsTLP.SuspendLayout();
            this.viewTabCtrl.SuspendLayout();
            this.invGridTab.SuspendLayout();
            this.invGridTLP.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.infoTabCtrl.SuspendLayout();
            this.invInfoTab.SuspendLayout();
            this.tagInfoTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseTLP
            // 
            this.baseTLP.ColumnCount = 2;
            this.baseTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.baseTLP.Controls.Add(this.titleTLP, 0, 0);
            this.baseTLP.Controls.Add(this.settingsTabCtrl, 0, 2);
            this.baseTLP.Controls.Add(this.viewTabCtrl, 0, 3);
            this.baseTLP.Controls.Add(this.bodyText, 0, 1);
            this.baseTLP.Controls.Add(this.infoTabCtrl, 1, 3);
            this.baseTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTLP.Location = new System.Drawing.Point(0, 0);
            this.baseTLP.Margin = new System.Windows.Forms.Padding(0);
            this.baseTLP.Name = "baseTLP";
            this.baseTLP.RowCount = 4;
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseTLP.Size = new System.Drawing.Size(946, 760);
            this.baseTLP.TabIndex = 3;
            // 
            // titleTLP
            // 
            this.titleTLP.AutoSize = true;
            this.titleTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.titleTLP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(139)))), ((int)(((byte)(31)))));
            this.titleTLP.ColumnCount = 2;
            this.baseTLP.SetColumnSpan(this.titleTLP, 2);
            this.titleTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.titleTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTLP.Controls.Add(this.title, 0, 0);
            this.titleTLP.Controls.Add(this.titleDesc, 0, 1);
            this.titleTLP.Controls.Add(this.pictureBox4, 1, 0);
            this.titleTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleTLP.Location = new System.Drawing.Point(0, 0);
            this.titleTLP.Margin = new System.Windows.Forms.Padding(0);
            this.titleTLP.Name = "titleTLP";
            this.titleTLP.Padding = new System.Windows.Forms.Padding(5);
            this.titleTLP.RowCount = 2;
            this.titleTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.titleTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.titleTLP.Size = new System.Drawing.Size(946, 50);
            this.titleTLP.TabIndex = 9;
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.title.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title.ForeColor = System.Drawing.Color.White;
            this.title.Location = new System.Drawing.Point(5, 5);
            this.title.Margin = new System.Windows.Forms.Padding(0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(816, 26);
            this.title.TabIndex = 1;
            this.title.Text = "title";
            // 
            // titleDesc
            // 
            this.titleDesc.AutoSize = true;
            this.titleDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleDesc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleDesc.ForeColor = System.Drawing.Color.White;
            this.titleDesc.Location = new System.Drawing.Point(5, 31);
            this.titleDesc.Margin = new System.Windows.Forms.Padding(0);
            this.titleDesc.Name = "titleDesc";
            this.titleDesc.Size = new System.Drawing.Size(816, 14);
            this.titleDesc.TabIndex = 2;
            this.titleDesc.Text = "titleDesc";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(821, 5);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox4.Name = "pictureBox4";
            this.titleTLP.SetRowSpan(this.pictureBox4, 2);
            this.pictureBox4.Size = new System.Drawing.Size(120, 40);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // settingsTabCtrl
            // 
            this.baseTLP.SetColumnSpan(this.settingsTabCtrl, 2);
            this.settingsTabCtrl.Controls.Add(this.setEasyTab);
            this.settingsTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsTabCtrl.Location = new System.Drawing.Point(0, 103);
            this.settingsTabCtrl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.settingsTabCtrl.Name = "settingsTabCtrl";
            this.settingsTabCtrl.SelectedIndex = 0;
            this.settingsTabCtrl.Size = new System.Drawing.Size(946, 100);
            this.settingsTabCtrl.TabIndex = 6;
            // 
            // setEasyTab
            // 
            this.setEasyTab.AutoScroll = true;
            this.setEasyTab.Controls.Add(this.basicSettingsTLP);
            this.setEasyTab.Location = new System.Drawing.Point(4, 22);
            this.setEasyTab.Margin = new System.Windows.Forms.Padding(0);
            this.setEasyTab.Name = "setEasyTab";
            this.setEasyTab.Size = new System.Drawing.Size(938, 74);
            this.setEasyTab.TabIndex = 5;
            this.setEasyTab.Text = "setEasyTab";
            this.setEasyTab.UseVisualStyleBackColor = true;
            // 
            // basicSettingsTLP
            // 
            this.basicSettingsTLP.AutoScroll = true;
            this.basicSettingsTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.basicSettingsTLP.ColumnCount = 7;
            this.basicSettingsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.basicSettingsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.basicSettingsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.basicSettingsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.basicSettingsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.basicSettingsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.basicSettingsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.basicSettingsTLP.Controls.Add(this.setEasyRegion, 0, 1);
            this.basicSettingsTLP.Controls.Add(this.setEasyRange, 0, 2);
            this.basicSettingsTLP.Controls.Add(this.distanceCombo, 1, 2);
            this.basicSettingsTLP.Controls.Add(this.regionCombo, 1, 1);
            this.basicSettingsTLP.Controls.Add(this.setEasySingleRead, 3, 1);
            this.basicSettingsTLP.Controls.Add(this.setEasyContRead, 3, 2);
            this.basicSettingsTLP.Controls.Add(this.invBtn, 5, 1);
            this.basicSettingsTLP.Controls.Add(this.easySettingsLabel, 6, 1);
            this.basicSettingsTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicSettingsTLP.Location = new System.Drawing.Point(0, 0);
            this.basicSettingsTLP.Margin = new System.Windows.Forms.Padding(10);
            this.basicSettingsTLP.Name = "basicSettingsTLP";
            this.basicSettingsTLP.Padding = new System.Windows.Forms.Padding(5);
            this.basicSettingsTLP.RowCount = 4;
            this.basicSettingsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.basicSettingsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.basicSettingsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.basicSettingsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.basicSettingsTLP.Size = new System.Drawing.Size(938, 74);
            this.basicSettingsTLP.TabIndex = 18;
            // 
            // setEasyRegion
            // 
            this.setEasyRegion.AutoSize = true;
            this.setEasyRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setEasyRegion.Location = new System.Drawing.Point(8, 10);
            this.setEasyRegion.Name = "setEasyRegion";
            this.setEasyRegion.Size = new System.Drawing.Size(78, 27);
            this.setEasyRegion.TabIndex = 17;
            this.setEasyRegion.Text = "setEasyRegion";
            this.setEasyRegion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // setEasyRange
            // 
            this.setEasyRange.AutoSize = true;
            this.setEasyRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setEasyRange.Location = new System.Drawing.Point(8, 37);
            this.setEasyRange.Name = "setEasyRange";
            this.setEasyRange.Size = new System.Drawing.Size(78, 27);
            this.setEasyRange.TabIndex = 15;
            this.setEasyRange.Text = "setEasyRange";
            this.setEasyRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // distanceCombo
            // 
            this.distanceCombo.AutoUpdateNurModule = false;
            this.distanceCombo.AutoUpdateWhenConnect = true;
            this.distanceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.distanceCombo.Field = RFID_Demo.NurWatcher.FIELD.TXLEVEL_3STEPS;
            this.distanceCombo.FormattingEnabled = true;
            this.distanceCombo.Location = new System.Drawing.Point(92, 40);
            this.distanceCombo.Name = "distanceCombo";
            this.distanceCombo.NurValue = -1;
            this.distanceCombo.Size = new System.Drawing.Size(140, 21);
            this.distanceCombo.TabIndex = 13;
            this.distanceCombo.UseNurWatcher = true;
            this.distanceCombo.SelectedIndexChanged += new System.EventHandler(this.basicSettingsChanged);
            // 
            // regionCombo
            // 
            this.regionCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.regionCombo.AutoUpdateNurModule = true;
            this.regionCombo.AutoUpdateWhenConnect = true;
            this.regionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regionCombo.Field = RFID_Demo.NurWatcher.FIELD.REGION;
            this.regionCombo.FormattingEnabled = true;
            this.regionCombo.Location = new System.Drawing.Point(92, 13);
            this.regionCombo.Name = "regionCombo";
            this.regionCombo.NurValue = -1;
            this.regionCombo.Size = new System.Drawing.Size(140, 21);
            this.regionCombo.TabIndex = 12;
            this.regionCombo.UseNurWatcher = true;
            this.regionCombo.SelectedIndexChanged += new System.EventHandler(this.basicSettingsChanged);
            // 
            // setEasySingleRead
            // 
            this.setEasySingleRead.AutoSize = true;
            this.setEasySingleRead.Checked = true;
            this.setEasySingleRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setEasySingleRead.Location = new System.Drawing.Point(258, 13);
            this.setEasySingleRead.Name = "setEasySingleRead";
            this.setEasySingleRead.Size = new System.Drawing.Size(117, 21);
            this.setEasySingleRead.TabIndex = 16;
            this.setEasySingleRead.TabStop = true;
            this.setEasySingleRead.Text = "setEasySingleRead";
            this.setEasySingleRead.UseVisualStyleBackColor = true;
            this.setEasySingleRead.CheckedChanged += new System.EventHandler(this.setEasySingleRead_CheckedChanged);
            // 
            // setEasyContRead
            // 
            this.setEasyContRead.AutoSize = true;
            this.setEasyContRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setEasyContRead.Location = new System.Drawing.Point(258, 40);
            this.setEasyContRead.Name = "setEasyContRead";
            this.setEasyContRead.Size = new System.Drawing.Size(117, 21);
            this.setEasyContRead.TabIndex = 17;
            this.setEasyContRead.Text = "setEasyContRead";
            this.setEasyContRead.UseVisualStyleBackColor = true;
            this.setEasyContRead.CheckedChanged += new System.EventHandler(this.setEasyContRead_CheckedChanged);
            // 
            // invBtn
            // 
            this.invBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invBtn.Location = new System.Drawing.Point(401, 13);
            this.invBtn.Name = "invBtn";
            this.basicSettingsTLP.SetRowSpan(this.invBtn, 2);
            this.invBtn.Size = new System.Drawing.Size(125, 48);
            this.invBtn.TabIndex = 18;
            this.invBtn.Text = "Start";
            this.invBtn.UseVisualStyleBackColor = true;
            this.invBtn.Click += new System.EventHandler(this.invBtn_Click);
            // 
            // easySettingsLabel
            // 
            this.easySettingsLabel.AutoSize = true;
            this.easySettingsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.easySettingsLabel.Location = new System.Drawing.Point(552, 10);
            this.easySettingsLabel.Margin = new System.Windows.Forms.Padding(23, 0, 23, 0);
            this.easySettingsLabel.Name = "easySettingsLabel";
            this.basicSettingsTLP.SetRowSpan(this.easySettingsLabel, 2);
            this.easySettingsLabel.Size = new System.Drawing.Size(358, 54);
            this.easySettingsLabel.TabIndex = 19;
            this.easySettingsLabel.Text = "easySettingsLabel";
            // 
            // viewTabCtrl
            // 
            this.viewTabCtrl.Controls.Add(this.invGridTab);
            this.viewTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTabCtrl.Location = new System.Drawing.Point(0, 213);
            this.viewTabCtrl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.viewTabCtrl.Name = "viewTabCtrl";
            this.viewTabCtrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.viewTabCtrl.SelectedIndex = 0;
            this.viewTabCtrl.Size = new System.Drawing.Size(696, 547);
            this.viewTabCtrl.TabIndex = 1;
            this.viewTabCtrl.SelectedIndexChanged += new System.EventHandler(this.viewTabCtrl_UpdateView);
            // 
            // invGridTab
            // 
            this.invGridTab.Controls.Add(this.invGridTLP);
            this.invGridTab.Location = new System.Drawing.Point(4, 22);
            this.invGridTab.Margin = new System.Windows.Forms.Padding(0);
            this.invGridTab.Name = "invGridTab";
            this.invGridTab.Size = new System.Drawing.Size(688, 521);
            this.invGridTab.TabIndex = 0;
            this.invGridTab.Text = "invGridTab";
            this.invGridTab.UseVisualStyleBackColor = true;
            // 
            // invGridTLP
            // 
            this.invGridTLP.ColumnCount = 1;
            this.invGridTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.invGridTLP.Controls.Add(this.invGridBody, 0, 0);
            this.invGridTLP.Controls.Add(this.inventoryViewGrid, 0, 2);
            this.invGridTLP.Controls.Add(this.invGridTitle, 0, 1);
            this.invGridTLP.Controls.Add(this.flowLayoutPanel2, 0, 3);
            this.invGridTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridTLP.Location = new System.Drawing.Point(0, 0);
            this.invGridTLP.Margin = new System.Windows.Forms.Padding(0);
            this.invGridTLP.Name = "invGridTLP";
            this.invGridTLP.RowCount = 4;
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.invGridTLP.Size = new System.Drawing.Size(688, 521);
            this.invGridTLP.TabIndex = 4;
            // 
            // invGridBody
            // 
            this.invGridBody.AutoSize = true;
            this.invGridBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridBody.Location = new System.Drawing.Point(5, 10);
            this.invGridBody.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.invGridBody.Name = "invGridBody";
            this.invGridBody.Size = new System.Drawing.Size(678, 13);
            this.invGridBody.TabIndex = 13;
            this.invGridBody.Text = "invGridBody";
            // 
            // inventoryViewGrid
            // 
            this.inventoryViewGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inventoryViewGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryViewGrid.Label = RFID_LIB.InventoryViewGrid.LABEL.OFF;
            this.inventoryViewGrid.Location = new System.Drawing.Point(5, 48);
            this.inventoryViewGrid.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.inventoryViewGrid.mode = RFID_LIB.InventoryViewGrid.MODE.SLIM;
            this.inventoryViewGrid.Name = "inventoryViewGrid";
            this.inventoryViewGrid.Order = System.Windows.Forms.SortOrder.Ascending;
            this.inventoryViewGrid.Padding = new System.Windows.Forms.Padding(5);
            this.inventoryViewGrid.Size = new System.Drawing.Size(678, 418);
            this.inventoryViewGrid.Sort = RFID_LIB.InventoryViewGrid.SORT.ANTENNA;
            this.inventoryViewGrid.TabIndex = 11;
            this.inventoryViewGrid.SelectedIndexChanged += new System.EventHandler(this.inventoryViewGrid_SelectedIndexChanged);
            // 
            // invGridTitle
            // 
            this.invGridTitle.AutoSize = true;
            this.invGridTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.invGridTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invGridTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invGridTitle.ForeColor = System.Drawing.Color.Black;
            this.invGridTitle.Location = new System.Drawing.Point(5, 33);
            this.invGridTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.invGridTitle.Name = "invGridTitle";
            this.invGridTitle.Size = new System.Drawing.Size(678, 15);
            this.invGridTitle.TabIndex = 9;
            this.invGridTitle.Text = "invGridTitle";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbBody);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbGreen);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbOrange);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbGray);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(5, 471);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(678, 45);
            this.flowLayoutPanel2.TabIndex = 12;
            // 
            // invGridSymbBody
            // 
            this.invGridSymbBody.AutoSize = true;
            this.invGridSymbBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridSymbBody.Location = new System.Drawing.Point(5, 5);
            this.invGridSymbBody.Margin = new System.Windows.Forms.Padding(0);
            this.invGridSymbBody.Name = "invGridSymbBody";
            this.invGridSymbBody.Size = new System.Drawing.Size(90, 32);
            this.invGridSymbBody.TabIndex = 0;
            this.invGridSymbBody.Text = "invGridSymbBody";
            this.invGridSymbBody.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RFID_Demo.Properties.Resources.Tag_icon_orange;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(105, 5);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // invGridSymbGreen
            // 
            this.invGridSymbGreen.AutoSize = true;
            this.invGridSymbGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridSymbGreen.Location = new System.Drawing.Point(137, 5);
            this.invGridSymbGreen.Margin = new System.Windows.Forms.Padding(0);
            this.invGridSymbGreen.Name = "invGridSymbGreen";
            this.invGridSymbGreen.Size = new System.Drawing.Size(95, 32);
            this.invGridSymbGreen.TabIndex = 1;
            this.invGridSymbGreen.Text = "invGridSymbGreen";
            this.invGridSymbGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::RFID_Demo.Properties.Resources.Tag_icon_peach;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(242, 5);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // invGridSymbOrange
            // 
            this.invGridSymbOrange.AutoSize = true;
            this.invGridSymbOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridSymbOrange.Location = new System.Drawing.Point(274, 5);
            this.invGridSymbOrange.Margin = new System.Windows.Forms.Padding(0);
            this.invGridSymbOrange.Name = "invGridSymbOrange";
            this.invGridSymbOrange.Size = new System.Drawing.Size(101, 32);
            this.invGridSymbOrange.TabIndex = 2;
            this.invGridSymbOrange.Text = "invGridSymbOrange";
            this.invGridSymbOrange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::RFID_Demo.Properties.Resources.Tag_icon_grey;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(385, 5);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.TabStop = false;
            // 
            // invGridSymbGray
            // 
            this.invGridSymbGray.AutoSize = true;
            this.invGridSymbGray.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridSymbGray.Location = new System.Drawing.Point(417, 5);
            this.invGridSymbGray.Margin = new System.Windows.Forms.Padding(0);
            this.invGridSymbGray.Name = "invGridSymbGray";
            this.invGridSymbGray.Size = new System.Drawing.Size(88, 32);
            this.invGridSymbGray.TabIndex = 3;
            this.invGridSymbGray.Text = "invGridSymbGray";
            this.invGridSymbGray.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bodyText
            // 
            this.bodyText.AutoSize = true;
            this.baseTLP.SetColumnSpan(this.bodyText, 2);
            this.bodyText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyText.Location = new System.Drawing.Point(10, 70);
            this.bodyText.Margin = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.bodyText.Name = "bodyText";
            this.bodyText.Size = new System.Drawing.Size(926, 13);
            this.bodyText.TabIndex = 4;
            this.bodyText.Text = "bodyText";
            // 
            // infoTabCtrl
            // 
            this.infoTabCtrl.Controls.Add(this.invInfoTab);
            this.infoTabCtrl.Controls.Add(this.tagInfoTab);
            this.infoTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoTabCtrl.Location = new System.Drawing.Point(706, 213);
            this.infoTabCtrl.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.infoTabCtrl.Name = "infoTabCtrl";
            this.infoTabCtrl.RightToLeftLayout = true;
            this.infoTabCtrl.SelectedIndex = 0;
            this.infoTabCtrl.Size = new System.Drawing.Size(240, 547);
            this.infoTabCtrl.TabIndex = 5;
            // 
            // invInfoTab
            // 
            this.invInfoTab.Controls.Add(this.inventoryInfo);
            this.invInfoTab.Location = new System.Drawing.Point(4, 22);
            this.invInfoTab.Margin = new System.Windows.Forms.Padding(0);
            this.invInfoTab.Name = "invInfoTab";
            this.invInfoTab.Size = new System.Drawing.Size(232, 521);
            this.invInfoTab.TabIndex = 1;
            this.invInfoTab.Text = "invInfoTab";
            this.invInfoTab.UseVisualStyleBackColor = true;
            // 
            // inventoryInfo
            // 
            this.inventoryInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryInfo.Location = new System.Drawing.Point(0, 0);
            this.inventoryInfo.Margin = new System.Windows.Forms.Padding(0);
            this.inventoryInfo.Name = "inventoryInfo";
            this.inventoryInfo.Padding = new System.Windows.Forms.Padding(5);
            this.inventoryInfo.Size = new System.Drawing.Size(232, 521);
            this.inventoryInfo.TabIndex = 0;
            // 
            // tagInfoTab
            // 
            this.tagInfoTab.Controls.Add(this.tagInfo);
            this.tagInfoTab.Location = new System.Drawing.Point(4, 22);
            this.tagInfoTab.Name = "tagInfoTab";
            this.tagInfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.tagInfoTab.Size = new System.Drawing.Size(232, 521);
            this.tagInfoTab.TabIndex = 0;
            this.tagInfoTab.Text = "tagInfoTab";
            this.tagInfoTab.UseVisualStyleBackColor = true;
            // 
            // tagInfo
            // 
            this.tagInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagInfo.Location = new System.Drawing.Point(3, 3);
            this.tagInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tagInfo.Name = "tagInfo";
            this.tagInfo.Padding = new System.Windows.Forms.Padding(5);
            this.tagInfo.Size = new System.Drawing.Size(226, 515);
            this.tagInfo.TabIndex = 1;
            // 
            // SubFormEasyTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTLP);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SubFormEasyTest";
            this.Size = new System.Drawing.Size(946, 760);
            this.Load += new System.EventHandler(this.SubFormEasyTest_Load);
            this.baseTLP.ResumeLayout(false);
            this.baseTLP.PerformLayout();
            this.titleTLP.ResumeLayout(false);
            this.titleTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.settingsTabCtrl.ResumeLayout(false);
            this.setEasyTab.ResumeLayout(false);
            this.basicSettingsTLP.ResumeLayout(false);
            this.basicSettingsTLP.PerformLayout();
            this.viewTabCtrl.ResumeLayout(false);
            this.invGridTab.ResumeLayout(false);
            this.invGridTLP.ResumeLayout(false);
            this.invGridTLP.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.infoTabCtrl.ResumeLayout(false);
            this.invInfoTab.ResumeLayout(false);
            this.tagInfoTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel baseTLP;
        private System.Windows.Forms.TabControl viewTabCtrl;
        private System.Windows.Forms.TabPage invGridTab;
        private System.Windows.Forms.Label bodyText;
        private System.Windows.Forms.TabControl infoTabCtrl;
        private System.Windows.Forms.TabPage invInfoTab;
        private InventoryInfo inventoryInfo;
        private System.Windows.Forms.TabPage tagInfoTab;
        private RFID_LIB.TagInfo tagInfo;
        private System.Windows.Forms.TabControl settingsTabCtrl;
        private System.Windows.Forms.RadioButton setEasySingleRead;
        private System.Windows.Forms.RadioButton setEasyContRead;
        private System.Windows.Forms.Button invBtn;
        private System.Windows.Forms.TableLayoutPanel invGridTLP;
        private System.Windows.Forms.Label invGridTitle;
        private RFID_LIB.InventoryViewGrid inventoryViewGrid;
        private System.Windows.Forms.TabPage setEasyTab;
        private NurComboBox regionCombo;
        private System.Windows.Forms.Label setEasyRegion;
        private NurComboBox distanceCombo;
        private System.Windows.Forms.Label setEasyRange;
        private System.Windows.Forms.TableLayoutPanel basicSettingsTLP;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label invGridSymbBody;
        private System.Windows.Forms.Label invGridSymbGreen;
        private System.Windows.Forms.Label invGridSymbOrange;
        private System.Windows.Forms.Label invGridSymbGray;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TableLayoutPanel titleTLP;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label titleDesc;
        private System.Windows.Forms.Label invGridBody;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label easySettingsLabel;
    }
}
