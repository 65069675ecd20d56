/*
 * Hosts an advanced RFID test page as a UserControl: settings tabs for inventory options, sensors
 * and antennas, three views of the same tag inventory (grid, list, chart), and an info panel for
 * inventory or selected-tag details. The constructor hooks the reader's connect/disconnect events
 * and registers each view's UpdateView with the reader's tag container. Load subscribes to
 * NurWatcher and restores view options. Update refreshes everything from the reader while the
 * disableEvents flag is raised, so control changes made by code are not written back. The change
 * handlers push user edits to the reader and re-read its state when a write fails.
 */
using System;
using System.Windows.Forms;

namespace RFID_Demo
{
    /// <summary>
    /// Implements ISubForm, whose OnVisibility is called when the page is shown or hidden.
    /// </summary>
    public class SubFormAdvTest : UserControl, ISubForm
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
            // When no container was ever assigned, the null check skips it. Child controls are
            // still disposed by base.Dispose through the Controls collection.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubFormAdvTest));
            this.baseTLP = new System.Windows.Forms.TableLayoutPanel();
            this.titleTLP = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.title = new System.Windows.Forms.Label();
            this.titleDesc = new System.Windows.Forms.Label();
            this.settingsTabCtrl = new System.Windows.Forms.TabControl();
            this.setAdvancedTab = new System.Windows.Forms.TabPage();
            this.advancedPanel = new System.Windows.Forms.Panel();
            this.advancedTLP = new System.Windows.Forms.TableLayoutPanel();
            this.setAdvancedBody = new System.Windows.Forms.Label();
            this.setSensorTab = new System.Windows.Forms.TabPage();
            this.sensorTLP = new System.Windows.Forms.TableLayoutPanel();
            this.setSensorBody = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tapSensorCombo = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lightSensorCombo = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.invTO = new System.Windows.Forms.NumericUpDown();
            this.ssTO = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.setAntennaTab = new System.Windows.Forms.TabPage();
            this.antennaTLP = new System.Windows.Forms.TableLayoutPanel();
            this.setAntennaBody = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ant1Check = new System.Windows.Forms.CheckBox();
            this.ant2Check = new System.Windows.Forms.CheckBox();
            this.ant3Check = new System.Windows.Forms.CheckBox();
            this.ant4Check = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.viewTabCtrl = new System.Windows.Forms.TabControl();
            this.invGridTab = new System.Windows.Forms.TabPage();
            this.invGridTLP = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.invGridSymbBody = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.invGridSymbGreen = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.invGridSymbOrange = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.invGridSymbGray = new System.Windows.Forms.Label();
            this.inventoryViewGrid = new RFID_LIB.InventoryViewGrid();
            this.invGridSetTitle = new System.Windows.Forms.Label();
            this.invGridTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.invGridSetLabel = new System.Windows.Forms.Label();
            this.labelCombo = new System.Windows.Forms.ComboBox();
            this.invGridSetSort = new System.Windows.Forms.Label();
            this.sortCombo = new System.Windows.Forms.ComboBox();
            this.invGridSetOrder = new System.Windows.Forms.Label();
            this.orderCombo = new System.Windows.Forms.ComboBox();
            this.invGridBody = new System.Windows.Forms.Label();
            this.invListTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.invListBody = new System.Windows.Forms.Label();
            this.inventoryViewList = new RFID_Demo.InventoryVirtualList();
            this.invListTitle = new System.Windows.Forms.Label();
            this.invScopeTab = new System.Windows.Forms.TabPage();
            this.graphTLP = new System.Windows.Forms.TableLayoutPanel();
            this.invScopeSetTitle = new System.Windows.Forms.Label();
            this.inventoryViewChart = new RFID_LIB.InventoryViewChart();
            this.invScopeTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.tags_per_secCB = new System.Windows.Forms.CheckBox();
            this.tags_per_scanCB = new System.Windows.Forms.CheckBox();
            this.collisionsCB = new System.Windows.Forms.CheckBox();
            this.qCB = new System.Windows.Forms.CheckBox();
            this.roundsCB = new System.Windows.Forms.CheckBox();
            this.channelsCB = new System.Windows.Forms.CheckBox();
            this.invScopeBody = new System.Windows.Forms.Label();
            this.bodyText = new System.Windows.Forms.Label();
            this.infoTabCtrl = new System.Windows.Forms.TabControl();
            this.invInfoTab = new System.Windows.Forms.TabPage();
            this.inventoryInfo = new RFID_Demo.InventoryInfo();
            this.tagInfoTab = new System.Windows.Forms.TabPage();
            this.tagInfo = new RFID_LIB.TagInfo();
            this.invAdvanced = new RFID_Demo.InvAdvanced();
            this.selectedAntennaCombo = new RFID_Demo.NurComboBox();
            this.baseTLP.SuspendLayout();
            this.titleTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.settingsTabCtrl.SuspendLayout();
            this.setAdvancedTab.SuspendLayout();
            this.advancedPanel.SuspendLayout();
            this.advancedTLP.SuspendLayout();
            this.setSensorTab.SuspendLayout();
            this.sensorTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.invTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssTO)).BeginInit();
            this.setAntennaTab.SuspendLayout();
            this.antennaTLP.SuspendLayout();
            this.viewTabCtrl.SuspendLayout();
            this.invGridTab.SuspendLayout();
            this.invGridTLP.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.invListTab.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.invScopeTab.SuspendLayout();
            this.graphTLP.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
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
            this.titleTLP.Controls.Add(this.pictureBox4, 0, 0);
            this.titleTLP.Controls.Add(this.title, 0, 0);
            this.titleTLP.Controls.Add(this.titleDesc, 0, 1);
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
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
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
            // settingsTabCtrl
            // 
            this.baseTLP.SetColumnSpan(this.settingsTabCtrl, 2);
            this.settingsTabCtrl.Controls.Add(this.setAdvancedTab);
            this.settingsTabCtrl.Controls.Add(this.setSensorTab);
            this.settingsTabCtrl.Controls.Add(this.setAntennaTab);
            this.settingsTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsTabCtrl.Location = new System.Drawing.Point(0, 103);
            this.settingsTabCtrl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.settingsTabCtrl.Name = "settingsTabCtrl";
            this.settingsTabCtrl.SelectedIndex = 0;
            this.settingsTabCtrl.Size = new System.Drawing.Size(946, 150);
            this.settingsTabCtrl.TabIndex = 6;
            // 
            // setAdvancedTab
            // 
            this.setAdvancedTab.Controls.Add(this.advancedPanel);
            this.setAdvancedTab.Location = new System.Drawing.Point(4, 22);
            this.setAdvancedTab.Name = "setAdvancedTab";
            this.setAdvancedTab.Size = new System.Drawing.Size(938, 124);
            this.setAdvancedTab.TabIndex = 3;
            this.setAdvancedTab.Text = "setAdvancedTab";
            this.setAdvancedTab.UseVisualStyleBackColor = true;
            // 
            // advancedPanel
            // 
            this.advancedPanel.AutoScroll = true;
            this.advancedPanel.Controls.Add(this.advancedTLP);
            this.advancedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedPanel.Location = new System.Drawing.Point(0, 0);
            this.advancedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(938, 124);
            this.advancedPanel.TabIndex = 4;
            // 
            // advancedTLP
            // 
            this.advancedTLP.AutoScroll = true;
            this.advancedTLP.ColumnCount = 1;
            this.advancedTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.advancedTLP.Controls.Add(this.invAdvanced, 0, 1);
            this.advancedTLP.Controls.Add(this.setAdvancedBody, 0, 0);
            this.advancedTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedTLP.Location = new System.Drawing.Point(0, 0);
            this.advancedTLP.Name = "advancedTLP";
            this.advancedTLP.RowCount = 2;
            this.advancedTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.advancedTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.advancedTLP.Size = new System.Drawing.Size(938, 124);
            this.advancedTLP.TabIndex = 0;
            // 
            // setAdvancedBody
            // 
            this.setAdvancedBody.AutoSize = true;
            this.setAdvancedBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setAdvancedBody.Location = new System.Drawing.Point(5, 5);
            this.setAdvancedBody.Margin = new System.Windows.Forms.Padding(5);
            this.setAdvancedBody.Name = "setAdvancedBody";
            this.setAdvancedBody.Size = new System.Drawing.Size(928, 13);
            this.setAdvancedBody.TabIndex = 10;
            this.setAdvancedBody.Text = "setAdvancedBody";
            this.setAdvancedBody.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // setSensorTab
            // 
            this.setSensorTab.Controls.Add(this.sensorTLP);
            this.setSensorTab.Location = new System.Drawing.Point(4, 22);
            this.setSensorTab.Name = "setSensorTab";
            this.setSensorTab.Padding = new System.Windows.Forms.Padding(3);
            this.setSensorTab.Size = new System.Drawing.Size(938, 124);
            this.setSensorTab.TabIndex = 4;
            this.setSensorTab.Text = "setSensorTab";
            this.setSensorTab.UseVisualStyleBackColor = true;
            // 
            // sensorTLP
            // 
            this.sensorTLP.AutoSize = true;
            this.sensorTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sensorTLP.ColumnCount = 6;
            this.sensorTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sensorTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sensorTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sensorTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sensorTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sensorTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sensorTLP.Controls.Add(this.setSensorBody, 0, 0);
            this.sensorTLP.Controls.Add(this.label9, 0, 2);
            this.sensorTLP.Controls.Add(this.tapSensorCombo, 1, 2);
            this.sensorTLP.Controls.Add(this.label10, 0, 3);
            this.sensorTLP.Controls.Add(this.lightSensorCombo, 1, 3);
            this.sensorTLP.Controls.Add(this.label13, 3, 2);
            this.sensorTLP.Controls.Add(this.label14, 3, 3);
            this.sensorTLP.Controls.Add(this.invTO, 4, 2);
            this.sensorTLP.Controls.Add(this.ssTO, 4, 3);
            this.sensorTLP.Controls.Add(this.label1, 5, 2);
            this.sensorTLP.Controls.Add(this.label2, 5, 3);
            this.sensorTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensorTLP.Location = new System.Drawing.Point(3, 3);
            this.sensorTLP.Name = "sensorTLP";
            this.sensorTLP.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.sensorTLP.RowCount = 5;
            this.sensorTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensorTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.sensorTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensorTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensorTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sensorTLP.Size = new System.Drawing.Size(932, 118);
            this.sensorTLP.TabIndex = 11;
            // 
            // setSensorBody
            // 
            this.setSensorBody.AutoSize = true;
            this.sensorTLP.SetColumnSpan(this.setSensorBody, 5);
            this.setSensorBody.Location = new System.Drawing.Point(8, 10);
            this.setSensorBody.Name = "setSensorBody";
            this.setSensorBody.Size = new System.Drawing.Size(78, 13);
            this.setSensorBody.TabIndex = 12;
            this.setSensorBody.Text = "setSensorBody";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(8, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 27);
            this.label9.TabIndex = 8;
            this.label9.Text = "Tap sensor";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tapSensorCombo
            // 
            this.tapSensorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tapSensorCombo.FormattingEnabled = true;
            this.tapSensorCombo.Items.AddRange(new object[] {
            "Disabled",
            "Enabled - Send notification",
            "Enabled - Scan tag",
            "Enabled - Inventory"});
            this.tapSensorCombo.Location = new System.Drawing.Point(78, 36);
            this.tapSensorCombo.Name = "tapSensorCombo";
            this.tapSensorCombo.Size = new System.Drawing.Size(200, 21);
            this.tapSensorCombo.TabIndex = 0;
            this.tapSensorCombo.SelectedIndexChanged += new System.EventHandler(this.tapSensorCombo_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(8, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 27);
            this.label10.TabIndex = 9;
            this.label10.Text = "Light sensor";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lightSensorCombo
            // 
            this.lightSensorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lightSensorCombo.FormattingEnabled = true;
            this.lightSensorCombo.Items.AddRange(new object[] {
            "Disabled",
            "Enabled - Send notification",
            "Enabled - Scan tag",
            "Enabled - Inventory"});
            this.lightSensorCombo.Location = new System.Drawing.Point(78, 63);
            this.lightSensorCombo.Name = "lightSensorCombo";
            this.lightSensorCombo.Size = new System.Drawing.Size(200, 21);
            this.lightSensorCombo.TabIndex = 1;
            this.lightSensorCombo.SelectedIndexChanged += new System.EventHandler(this.lightSensorCombo_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(304, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(143, 27);
            this.label13.TabIndex = 19;
            this.label13.Text = "Triggered Inventory Timeout:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(304, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(143, 27);
            this.label14.TabIndex = 21;
            this.label14.Text = "Triggered Scan tag Timeout:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // invTO
            // 
            this.invTO.Location = new System.Drawing.Point(453, 36);
            this.invTO.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.invTO.Name = "invTO";
            this.invTO.Size = new System.Drawing.Size(61, 20);
            this.invTO.TabIndex = 12;
            this.invTO.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.invTO.ValueChanged += new System.EventHandler(this.invTO_ValueChanged);
            // 
            // ssTO
            // 
            this.ssTO.Location = new System.Drawing.Point(453, 63);
            this.ssTO.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ssTO.Name = "ssTO";
            this.ssTO.Size = new System.Drawing.Size(61, 20);
            this.ssTO.TabIndex = 12;
            this.ssTO.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.ssTO.ValueChanged += new System.EventHandler(this.ssTO_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(520, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(404, 27);
            this.label1.TabIndex = 22;
            this.label1.Text = "ms";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(520, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(404, 27);
            this.label2.TabIndex = 23;
            this.label2.Text = "ms";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // setAntennaTab
            // 
            this.setAntennaTab.Controls.Add(this.antennaTLP);
            this.setAntennaTab.Location = new System.Drawing.Point(4, 22);
            this.setAntennaTab.Name = "setAntennaTab";
            this.setAntennaTab.Padding = new System.Windows.Forms.Padding(3);
            this.setAntennaTab.Size = new System.Drawing.Size(938, 124);
            this.setAntennaTab.TabIndex = 5;
            this.setAntennaTab.Text = "setAntennaTab";
            this.setAntennaTab.UseVisualStyleBackColor = true;
            // 
            // antennaTLP
            // 
            this.antennaTLP.AutoSize = true;
            this.antennaTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.antennaTLP.ColumnCount = 8;
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.antennaTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.antennaTLP.Controls.Add(this.setAntennaBody, 0, 0);
            this.antennaTLP.Controls.Add(this.label8, 0, 2);
            this.antennaTLP.Controls.Add(this.ant1Check, 1, 2);
            this.antennaTLP.Controls.Add(this.ant2Check, 1, 3);
            this.antennaTLP.Controls.Add(this.ant3Check, 3, 2);
            this.antennaTLP.Controls.Add(this.ant4Check, 3, 3);
            this.antennaTLP.Controls.Add(this.label15, 5, 2);
            this.antennaTLP.Controls.Add(this.selectedAntennaCombo, 6, 2);
            this.antennaTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.antennaTLP.Enabled = false;
            this.antennaTLP.Location = new System.Drawing.Point(3, 3);
            this.antennaTLP.Name = "antennaTLP";
            this.antennaTLP.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.antennaTLP.RowCount = 5;
            this.antennaTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.antennaTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.antennaTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.antennaTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.antennaTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.antennaTLP.Size = new System.Drawing.Size(932, 118);
            this.antennaTLP.TabIndex = 38;
            // 
            // setAntennaBody
            // 
            this.setAntennaBody.AutoSize = true;
            this.antennaTLP.SetColumnSpan(this.setAntennaBody, 8);
            this.setAntennaBody.Location = new System.Drawing.Point(8, 10);
            this.setAntennaBody.Name = "setAntennaBody";
            this.setAntennaBody.Size = new System.Drawing.Size(85, 13);
            this.setAntennaBody.TabIndex = 34;
            this.setAntennaBody.Text = "setAntennaBody";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(8, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 27);
            this.label8.TabIndex = 36;
            this.label8.Text = "Enabled Antennas:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ant1Check
            // 
            this.ant1Check.AutoSize = true;
            this.ant1Check.Checked = true;
            this.ant1Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ant1Check.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ant1Check.Location = new System.Drawing.Point(111, 36);
            this.ant1Check.Name = "ant1Check";
            this.ant1Check.Size = new System.Drawing.Size(119, 21);
            this.ant1Check.TabIndex = 28;
            this.ant1Check.Text = "Antenna 1 (Internal)";
            this.ant1Check.UseVisualStyleBackColor = true;
            this.ant1Check.CheckedChanged += new System.EventHandler(this.antEnabled_CheckedChanged);
            // 
            // ant2Check
            // 
            this.ant2Check.AutoSize = true;
            this.ant2Check.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ant2Check.Location = new System.Drawing.Point(111, 63);
            this.ant2Check.Name = "ant2Check";
            this.ant2Check.Size = new System.Drawing.Size(119, 17);
            this.ant2Check.TabIndex = 29;
            this.ant2Check.Text = "Antenna 2 (AUX1)";
            this.ant2Check.UseVisualStyleBackColor = true;
            this.ant2Check.CheckedChanged += new System.EventHandler(this.antEnabled_CheckedChanged);
            // 
            // ant3Check
            // 
            this.ant3Check.AutoSize = true;
            this.ant3Check.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ant3Check.Location = new System.Drawing.Point(246, 36);
            this.ant3Check.Name = "ant3Check";
            this.ant3Check.Size = new System.Drawing.Size(112, 21);
            this.ant3Check.TabIndex = 30;
            this.ant3Check.Text = "Antenna 3 (AUX2)";
            this.ant3Check.UseVisualStyleBackColor = true;
            this.ant3Check.CheckedChanged += new System.EventHandler(this.antEnabled_CheckedChanged);
            // 
            // ant4Check
            // 
            this.ant4Check.AutoSize = true;
            this.ant4Check.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ant4Check.Location = new System.Drawing.Point(246, 63);
            this.ant4Check.Name = "ant4Check";
            this.ant4Check.Size = new System.Drawing.Size(112, 17);
            this.ant4Check.TabIndex = 31;
            this.ant4Check.Text = "Antenna 4 (AUX3)";
            this.ant4Check.UseVisualStyleBackColor = true;
            this.ant4Check.CheckedChanged += new System.EventHandler(this.antEnabled_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(414, 33);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 27);
            this.label15.TabIndex = 33;
            this.label15.Text = "Selected Antenna:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // viewTabCtrl
            // 
            this.viewTabCtrl.Controls.Add(this.invGridTab);
            this.viewTabCtrl.Controls.Add(this.invListTab);
            this.viewTabCtrl.Controls.Add(this.invScopeTab);
            this.viewTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTabCtrl.Location = new System.Drawing.Point(0, 263);
            this.viewTabCtrl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.viewTabCtrl.Name = "viewTabCtrl";
            this.viewTabCtrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.viewTabCtrl.SelectedIndex = 0;
            this.viewTabCtrl.Size = new System.Drawing.Size(696, 497);
            this.viewTabCtrl.TabIndex = 1;
            this.viewTabCtrl.SelectedIndexChanged += new System.EventHandler(this.viewTabCtrl_UpdateView);
            // 
            // invGridTab
            // 
            this.invGridTab.Controls.Add(this.invGridTLP);
            this.invGridTab.Location = new System.Drawing.Point(4, 22);
            this.invGridTab.Margin = new System.Windows.Forms.Padding(0);
            this.invGridTab.Name = "invGridTab";
            this.invGridTab.Size = new System.Drawing.Size(688, 471);
            this.invGridTab.TabIndex = 0;
            this.invGridTab.Text = "invGridTab";
            this.invGridTab.UseVisualStyleBackColor = true;
            // 
            // invGridTLP
            // 
            this.invGridTLP.ColumnCount = 2;
            this.invGridTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.invGridTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.invGridTLP.Controls.Add(this.flowLayoutPanel2, 0, 3);
            this.invGridTLP.Controls.Add(this.inventoryViewGrid, 0, 2);
            this.invGridTLP.Controls.Add(this.invGridSetTitle, 1, 1);
            this.invGridTLP.Controls.Add(this.invGridTitle, 0, 1);
            this.invGridTLP.Controls.Add(this.flowLayoutPanel3, 1, 2);
            this.invGridTLP.Controls.Add(this.invGridBody, 0, 0);
            this.invGridTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridTLP.Location = new System.Drawing.Point(0, 0);
            this.invGridTLP.Margin = new System.Windows.Forms.Padding(0);
            this.invGridTLP.Name = "invGridTLP";
            this.invGridTLP.RowCount = 4;
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.invGridTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.invGridTLP.Size = new System.Drawing.Size(688, 471);
            this.invGridTLP.TabIndex = 4;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invGridTLP.SetColumnSpan(this.flowLayoutPanel2, 2);
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbBody);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbGreen);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbOrange);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel2.Controls.Add(this.invGridSymbGray);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(5, 421);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(678, 45);
            this.flowLayoutPanel2.TabIndex = 13;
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
            // inventoryViewGrid
            // 
            this.inventoryViewGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inventoryViewGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryViewGrid.Label = 0;
            this.inventoryViewGrid.Location = new System.Drawing.Point(5, 48);
            this.inventoryViewGrid.Margin = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.inventoryViewGrid.mode = 0;
            this.inventoryViewGrid.Name = "inventoryViewGrid";
            this.inventoryViewGrid.Order = System.Windows.Forms.SortOrder.Ascending;
            this.inventoryViewGrid.Padding = new System.Windows.Forms.Padding(5);
            this.inventoryViewGrid.Size = new System.Drawing.Size(533, 368);
            this.inventoryViewGrid.Sort = 0;
            this.inventoryViewGrid.TabIndex = 11;
            this.inventoryViewGrid.SelectedIndexChanged += new System.EventHandler(this.inventoryView_SelectedIndexChanged);
            // 
            // invGridSetTitle
            // 
            this.invGridSetTitle.AutoSize = true;
            this.invGridSetTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.invGridSetTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invGridSetTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridSetTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invGridSetTitle.ForeColor = System.Drawing.Color.Black;
            this.invGridSetTitle.Location = new System.Drawing.Point(543, 33);
            this.invGridSetTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.invGridSetTitle.Name = "invGridSetTitle";
            this.invGridSetTitle.Size = new System.Drawing.Size(140, 15);
            this.invGridSetTitle.TabIndex = 10;
            this.invGridSetTitle.Text = "invGridSetTitle";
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
            this.invGridTitle.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.invGridTitle.Name = "invGridTitle";
            this.invGridTitle.Size = new System.Drawing.Size(533, 15);
            this.invGridTitle.TabIndex = 9;
            this.invGridTitle.Text = "invGridTitle";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoScroll = true;
            this.flowLayoutPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel3.Controls.Add(this.invGridSetLabel);
            this.flowLayoutPanel3.Controls.Add(this.labelCombo);
            this.flowLayoutPanel3.Controls.Add(this.invGridSetSort);
            this.flowLayoutPanel3.Controls.Add(this.sortCombo);
            this.flowLayoutPanel3.Controls.Add(this.invGridSetOrder);
            this.flowLayoutPanel3.Controls.Add(this.orderCombo);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(543, 48);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(140, 368);
            this.flowLayoutPanel3.TabIndex = 6;
            // 
            // invGridSetLabel
            // 
            this.invGridSetLabel.AutoSize = true;
            this.invGridSetLabel.Location = new System.Drawing.Point(8, 15);
            this.invGridSetLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.invGridSetLabel.Name = "invGridSetLabel";
            this.invGridSetLabel.Size = new System.Drawing.Size(82, 13);
            this.invGridSetLabel.TabIndex = 0;
            this.invGridSetLabel.Text = "invGridSetLabel";
            // 
            // labelCombo
            // 
            this.labelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelCombo.FormattingEnabled = true;
            this.labelCombo.Items.AddRange(new object[] {
            "Tag #",
            "EPC (Hex)",
            "RSSI",
            "Found",
            "Found %"});
            this.labelCombo.Location = new System.Drawing.Point(8, 31);
            this.labelCombo.Name = "labelCombo";
            this.labelCombo.Size = new System.Drawing.Size(120, 21);
            this.labelCombo.TabIndex = 1;
            this.labelCombo.SelectedIndexChanged += new System.EventHandler(this.labelCombo_SelectedIndexChanged);
            // 
            // invGridSetSort
            // 
            this.invGridSetSort.AutoSize = true;
            this.invGridSetSort.Location = new System.Drawing.Point(8, 65);
            this.invGridSetSort.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.invGridSetSort.Name = "invGridSetSort";
            this.invGridSetSort.Size = new System.Drawing.Size(75, 13);
            this.invGridSetSort.TabIndex = 3;
            this.invGridSetSort.Text = "invGridSetSort";
            // 
            // sortCombo
            // 
            this.sortCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortCombo.FormattingEnabled = true;
            this.sortCombo.Items.AddRange(new object[] {
            "Tag #",
            "EPC (Hex)",
            "RSSI",
            "Found",
            "Found %"});
            this.sortCombo.Location = new System.Drawing.Point(8, 81);
            this.sortCombo.Name = "sortCombo";
            this.sortCombo.Size = new System.Drawing.Size(120, 21);
            this.sortCombo.TabIndex = 4;
            this.sortCombo.SelectedIndexChanged += new System.EventHandler(this.sortCombo_SelectedIndexChanged);
            // 
            // invGridSetOrder
            // 
            this.invGridSetOrder.AutoSize = true;
            this.invGridSetOrder.Location = new System.Drawing.Point(8, 115);
            this.invGridSetOrder.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.invGridSetOrder.Name = "invGridSetOrder";
            this.invGridSetOrder.Size = new System.Drawing.Size(82, 13);
            this.invGridSetOrder.TabIndex = 6;
            this.invGridSetOrder.Text = "invGridSetOrder";
            // 
            // orderCombo
            // 
            this.orderCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderCombo.FormattingEnabled = true;
            this.orderCombo.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.orderCombo.Location = new System.Drawing.Point(8, 131);
            this.orderCombo.Name = "orderCombo";
            this.orderCombo.Size = new System.Drawing.Size(120, 21);
            this.orderCombo.TabIndex = 5;
            this.orderCombo.SelectedIndexChanged += new System.EventHandler(this.orderCombo_SelectedIndexChanged);
            // 
            // invGridBody
            // 
            this.invGridBody.AutoSize = true;
            this.invGridTLP.SetColumnSpan(this.invGridBody, 2);
            this.invGridBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invGridBody.Location = new System.Drawing.Point(5, 10);
            this.invGridBody.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.invGridBody.Name = "invGridBody";
            this.invGridBody.Size = new System.Drawing.Size(678, 13);
            this.invGridBody.TabIndex = 8;
            this.invGridBody.Text = "invGridBody";
            // 
            // invListTab
            // 
            this.invListTab.Controls.Add(this.tableLayoutPanel6);
            this.invListTab.Location = new System.Drawing.Point(4, 22);
            this.invListTab.Margin = new System.Windows.Forms.Padding(0);
            this.invListTab.Name = "invListTab";
            this.invListTab.Size = new System.Drawing.Size(688, 471);
            this.invListTab.TabIndex = 1;
            this.invListTab.Text = "invListTab";
            this.invListTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.invListBody, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.inventoryViewList, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.invListTitle, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(688, 471);
            this.tableLayoutPanel6.TabIndex = 5;
            // 
            // invListBody
            // 
            this.invListBody.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.invListBody, 3);
            this.invListBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invListBody.Location = new System.Drawing.Point(5, 10);
            this.invListBody.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.invListBody.Name = "invListBody";
            this.invListBody.Size = new System.Drawing.Size(678, 13);
            this.invListBody.TabIndex = 11;
            this.invListBody.Text = "invListBody";
            // 
            // inventoryViewList
            // 
            this.inventoryViewList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inventoryViewList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryViewList.Location = new System.Drawing.Point(5, 48);
            this.inventoryViewList.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.inventoryViewList.mode = System.Windows.Forms.View.Details;
            this.inventoryViewList.Name = "inventoryViewList";
            this.inventoryViewList.Size = new System.Drawing.Size(678, 418);
            this.inventoryViewList.TabIndex = 4;
            this.inventoryViewList.SelectedIndexChanged += new System.EventHandler(this.inventoryView_SelectedIndexChanged);
            // 
            // invListTitle
            // 
            this.invListTitle.AutoSize = true;
            this.invListTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.invListTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invListTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invListTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invListTitle.ForeColor = System.Drawing.Color.Black;
            this.invListTitle.Location = new System.Drawing.Point(5, 33);
            this.invListTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.invListTitle.Name = "invListTitle";
            this.invListTitle.Size = new System.Drawing.Size(678, 15);
            this.invListTitle.TabIndex = 10;
            this.invListTitle.Text = "invListTitle";
            // 
            // invScopeTab
            // 
            this.invScopeTab.Controls.Add(this.graphTLP);
            this.invScopeTab.Location = new System.Drawing.Point(4, 22);
            this.invScopeTab.Margin = new System.Windows.Forms.Padding(0);
            this.invScopeTab.Name = "invScopeTab";
            this.invScopeTab.Size = new System.Drawing.Size(688, 471);
            this.invScopeTab.TabIndex = 3;
            this.invScopeTab.Text = "invScopeTab";
            this.invScopeTab.UseVisualStyleBackColor = true;
            // 
            // graphTLP
            // 
            this.graphTLP.ColumnCount = 2;
            this.graphTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.graphTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.graphTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.graphTLP.Controls.Add(this.invScopeSetTitle, 1, 1);
            this.graphTLP.Controls.Add(this.inventoryViewChart, 0, 2);
            this.graphTLP.Controls.Add(this.invScopeTitle, 0, 1);
            this.graphTLP.Controls.Add(this.flowLayoutPanel4, 1, 2);
            this.graphTLP.Controls.Add(this.invScopeBody, 0, 0);
            this.graphTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphTLP.Location = new System.Drawing.Point(0, 0);
            this.graphTLP.Margin = new System.Windows.Forms.Padding(0);
            this.graphTLP.Name = "graphTLP";
            this.graphTLP.RowCount = 3;
            this.graphTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.graphTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.graphTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.graphTLP.Size = new System.Drawing.Size(688, 471);
            this.graphTLP.TabIndex = 5;
            // 
            // invScopeSetTitle
            // 
            this.invScopeSetTitle.AutoSize = true;
            this.invScopeSetTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.invScopeSetTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invScopeSetTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invScopeSetTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invScopeSetTitle.ForeColor = System.Drawing.Color.Black;
            this.invScopeSetTitle.Location = new System.Drawing.Point(543, 33);
            this.invScopeSetTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.invScopeSetTitle.Name = "invScopeSetTitle";
            this.invScopeSetTitle.Size = new System.Drawing.Size(140, 15);
            this.invScopeSetTitle.TabIndex = 10;
            this.invScopeSetTitle.Text = "invScopeSetTitle";
            // 
            // inventoryViewChart
            // 
            this.inventoryViewChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inventoryViewChart.Channels = true;
            this.inventoryViewChart.Collisions = false;
            this.inventoryViewChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryViewChart.Location = new System.Drawing.Point(5, 48);
            this.inventoryViewChart.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.inventoryViewChart.Name = "inventoryViewChart";
            this.inventoryViewChart.ParameterQ = true;
            this.inventoryViewChart.ParameterRounds = true;
            this.inventoryViewChart.Size = new System.Drawing.Size(528, 418);
            this.inventoryViewChart.TabIndex = 0;
            this.inventoryViewChart.TagsPerScan = false;
            this.inventoryViewChart.TagsPerSec = true;
            // 
            // invScopeTitle
            // 
            this.invScopeTitle.AutoSize = true;
            this.invScopeTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.invScopeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invScopeTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invScopeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invScopeTitle.ForeColor = System.Drawing.Color.Black;
            this.invScopeTitle.Location = new System.Drawing.Point(5, 33);
            this.invScopeTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.invScopeTitle.Name = "invScopeTitle";
            this.invScopeTitle.Size = new System.Drawing.Size(528, 15);
            this.invScopeTitle.TabIndex = 9;
            this.invScopeTitle.Text = "invScopeTitle";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel4.Controls.Add(this.tags_per_secCB);
            this.flowLayoutPanel4.Controls.Add(this.tags_per_scanCB);
            this.flowLayoutPanel4.Controls.Add(this.collisionsCB);
            this.flowLayoutPanel4.Controls.Add(this.qCB);
            this.flowLayoutPanel4.Controls.Add(this.roundsCB);
            this.flowLayoutPanel4.Controls.Add(this.channelsCB);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(543, 48);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel4.Size = new System.Drawing.Size(140, 418);
            this.flowLayoutPanel4.TabIndex = 6;
            // 
            // tags_per_secCB
            // 
            this.tags_per_secCB.AutoSize = true;
            this.tags_per_secCB.BackColor = System.Drawing.Color.Transparent;
            this.tags_per_secCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tags_per_secCB.Image = global::RFID_Demo.Properties.Resources.dotSeries0;
            this.tags_per_secCB.Location = new System.Drawing.Point(8, 8);
            this.tags_per_secCB.Name = "tags_per_secCB";
            this.tags_per_secCB.Size = new System.Drawing.Size(95, 17);
            this.tags_per_secCB.TabIndex = 5;
            this.tags_per_secCB.Text = "Tags/Sec";
            this.tags_per_secCB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tags_per_secCB.UseVisualStyleBackColor = false;
            this.tags_per_secCB.CheckedChanged += new System.EventHandler(this.tags_per_secCB_CheckedChanged);
            // 
            // tags_per_scanCB
            // 
            this.tags_per_scanCB.AutoSize = true;
            this.tags_per_scanCB.BackColor = System.Drawing.Color.Transparent;
            this.tags_per_scanCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tags_per_scanCB.Image = global::RFID_Demo.Properties.Resources.dotSeries1;
            this.tags_per_scanCB.Location = new System.Drawing.Point(8, 31);
            this.tags_per_scanCB.Name = "tags_per_scanCB";
            this.tags_per_scanCB.Size = new System.Drawing.Size(102, 17);
            this.tags_per_scanCB.TabIndex = 10;
            this.tags_per_scanCB.Text = "Tags/Scan";
            this.tags_per_scanCB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tags_per_scanCB.UseVisualStyleBackColor = false;
            this.tags_per_scanCB.CheckedChanged += new System.EventHandler(this.tags_per_scanCB_CheckedChanged);
            // 
            // collisionsCB
            // 
            this.collisionsCB.AutoSize = true;
            this.collisionsCB.BackColor = System.Drawing.Color.Transparent;
            this.collisionsCB.Image = global::RFID_Demo.Properties.Resources.dotSeries2;
            this.collisionsCB.Location = new System.Drawing.Point(8, 54);
            this.collisionsCB.Name = "collisionsCB";
            this.collisionsCB.Size = new System.Drawing.Size(96, 17);
            this.collisionsCB.TabIndex = 6;
            this.collisionsCB.Text = "Errors/Scan";
            this.collisionsCB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.collisionsCB.UseVisualStyleBackColor = false;
            this.collisionsCB.Visible = false;
            this.collisionsCB.CheckedChanged += new System.EventHandler(this.collisionsCB_CheckedChanged);
            // 
            // qCB
            // 
            this.qCB.AutoSize = true;
            this.qCB.Image = global::RFID_Demo.Properties.Resources.dotSeries3;
            this.qCB.Location = new System.Drawing.Point(8, 77);
            this.qCB.Name = "qCB";
            this.qCB.Size = new System.Drawing.Size(47, 17);
            this.qCB.TabIndex = 8;
            this.qCB.Text = "Q";
            this.qCB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.qCB.UseVisualStyleBackColor = true;
            this.qCB.CheckedChanged += new System.EventHandler(this.qCB_CheckedChanged);
            // 
            // roundsCB
            // 
            this.roundsCB.AutoSize = true;
            this.roundsCB.Image = global::RFID_Demo.Properties.Resources.dotSeries4;
            this.roundsCB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.roundsCB.Location = new System.Drawing.Point(8, 100);
            this.roundsCB.Name = "roundsCB";
            this.roundsCB.Size = new System.Drawing.Size(106, 17);
            this.roundsCB.TabIndex = 9;
            this.roundsCB.Text = "Rounds/Scan";
            this.roundsCB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.roundsCB.UseVisualStyleBackColor = true;
            this.roundsCB.CheckedChanged += new System.EventHandler(this.roundsCB_CheckedChanged);
            // 
            // channelsCB
            // 
            this.channelsCB.AutoSize = true;
            this.channelsCB.Image = global::RFID_Demo.Properties.Resources.dotSeries5;
            this.channelsCB.Location = new System.Drawing.Point(8, 123);
            this.channelsCB.Name = "channelsCB";
            this.channelsCB.Size = new System.Drawing.Size(83, 17);
            this.channelsCB.TabIndex = 7;
            this.channelsCB.Text = "Channels";
            this.channelsCB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.channelsCB.UseVisualStyleBackColor = true;
            this.channelsCB.CheckedChanged += new System.EventHandler(this.channelsCB_CheckedChanged);
            // 
            // invScopeBody
            // 
            this.invScopeBody.AutoSize = true;
            this.graphTLP.SetColumnSpan(this.invScopeBody, 2);
            this.invScopeBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invScopeBody.Location = new System.Drawing.Point(5, 10);
            this.invScopeBody.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.invScopeBody.Name = "invScopeBody";
            this.invScopeBody.Size = new System.Drawing.Size(678, 13);
            this.invScopeBody.TabIndex = 8;
            this.invScopeBody.Text = "invScopeBody";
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
            this.infoTabCtrl.Location = new System.Drawing.Point(706, 263);
            this.infoTabCtrl.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.infoTabCtrl.Name = "infoTabCtrl";
            this.infoTabCtrl.RightToLeftLayout = true;
            this.infoTabCtrl.SelectedIndex = 0;
            this.infoTabCtrl.Size = new System.Drawing.Size(240, 497);
            this.infoTabCtrl.TabIndex = 5;
            // 
            // invInfoTab
            // 
            this.invInfoTab.Controls.Add(this.inventoryInfo);
            this.invInfoTab.Location = new System.Drawing.Point(4, 22);
            this.invInfoTab.Margin = new System.Windows.Forms.Padding(0);
            this.invInfoTab.Name = "invInfoTab";
            this.invInfoTab.Size = new System.Drawing.Size(232, 471);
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
            this.inventoryInfo.Size = new System.Drawing.Size(232, 471);
            this.inventoryInfo.TabIndex = 0;
            // 
            // tagInfoTab
            // 
            this.tagInfoTab.Controls.Add(this.tagInfo);
            this.tagInfoTab.Location = new System.Drawing.Point(4, 22);
            this.tagInfoTab.Name = "tagInfoTab";
            this.tagInfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.tagInfoTab.Size = new System.Drawing.Size(232, 471);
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
            this.tagInfo.Size = new System.Drawing.Size(226, 465);
            this.tagInfo.TabIndex = 1;
            // 
            // invAdvanced
            // 
            this.invAdvanced.AutoScroll = true;
            this.invAdvanced.AutoSize = true;
            this.invAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invAdvanced.Location = new System.Drawing.Point(5, 33);
            this.invAdvanced.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.invAdvanced.Name = "invAdvanced";
            this.invAdvanced.Size = new System.Drawing.Size(928, 86);
            this.invAdvanced.TabIndex = 9;
            // 
            // selectedAntennaCombo
            // 
            this.selectedAntennaCombo.AutoUpdateNurModule = true;
            this.selectedAntennaCombo.AutoUpdateWhenConnect = true;
            this.selectedAntennaCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedAntennaCombo.Field = RFID_Demo.NurWatcher.FIELD.SELECTEDANTENNA;
            this.selectedAntennaCombo.FormattingEnabled = true;
            this.selectedAntennaCombo.Location = new System.Drawing.Point(515, 36);
            this.selectedAntennaCombo.Name = "selectedAntennaCombo";
            this.selectedAntennaCombo.NurValue = -1;
            this.selectedAntennaCombo.Size = new System.Drawing.Size(121, 21);
            this.selectedAntennaCombo.TabIndex = 37;
            this.selectedAntennaCombo.UseNurWatcher = true;
            // 
            // SubFormAdvTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTLP);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SubFormAdvTest";
            this.Size = new System.Drawing.Size(946, 760);
            this.Load += new System.EventHandler(this.SubFormAdvTest_Load);
            this.baseTLP.ResumeLayout(false);
            this.baseTLP.PerformLayout();
            this.titleTLP.ResumeLayout(false);
            this.titleTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.settingsTabCtrl.ResumeLayout(false);
            this.setAdvancedTab.ResumeLayout(false);
            this.advancedPanel.ResumeLayout(false);
            this.advancedTLP.ResumeLayout(false);
            this.advancedTLP.PerformLayout();
            this.setSensorTab.ResumeLayout(false);
            this.setSensorTab.PerformLayout();
            this.sensorTLP.ResumeLayout(false);
            this.sensorTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.invTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssTO)).EndInit();
            this.setAntennaTab.ResumeLayout(false);
            this.setAntennaTab.PerformLayout();
            this.antennaTLP.ResumeLayout(false);
            this.antennaTLP.PerformLayout();
            this.viewTabCtrl.ResumeLayout(false);
            this.invGridTab.ResumeLayout(false);
            this.invGridTLP.ResumeLayout(false);
            this.invGridTLP.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.invListTab.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.invScopeTab.ResumeLayout(false);
            this.graphTLP.ResumeLayout(false);
            this.graphTLP.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.infoTabCtrl.ResumeLayout(false);
            this.invInfoTab.ResumeLayout(false);
            this.tagInfoTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel baseTLP;
        private System.Windows.Forms.Label bodyText;
        private System.Windows.Forms.TabControl infoTabCtrl;
        private System.Windows.Forms.TabPage invInfoTab;
        private InventoryInfo inventoryInfo;
        private System.Windows.Forms.TabPage tagInfoTab;
        private RFID_LIB.TagInfo tagInfo;
        private System.Windows.Forms.TabControl settingsTabCtrl;
        private System.Windows.Forms.TabPage setAdvancedTab;
        private System.Windows.Forms.Panel advancedPanel;
        private System.Windows.Forms.TableLayoutPanel advancedTLP;
        private System.Windows.Forms.Label setAdvancedBody;
        private InvAdvanced invAdvanced;
        private System.Windows.Forms.TableLayoutPanel titleTLP;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label titleDesc;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TabPage setSensorTab;
        private System.Windows.Forms.TableLayoutPanel sensorTLP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox tapSensorCombo;
        private System.Windows.Forms.ComboBox lightSensorCombo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown invTO;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown ssTO;
        private System.Windows.Forms.Label setSensorBody;
        private System.Windows.Forms.TabPage setAntennaTab;
        private System.Windows.Forms.TableLayoutPanel antennaTLP;
        private System.Windows.Forms.Label setAntennaBody;
        private System.Windows.Forms.CheckBox ant1Check;
        private System.Windows.Forms.CheckBox ant2Check;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ant3Check;
        private System.Windows.Forms.CheckBox ant4Check;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl viewTabCtrl;
        private System.Windows.Forms.TabPage invGridTab;
        private System.Windows.Forms.TableLayoutPanel invGridTLP;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label invGridSymbBody;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label invGridSymbGreen;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label invGridSymbOrange;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label invGridSymbGray;
        private RFID_LIB.InventoryViewGrid inventoryViewGrid;
        private System.Windows.Forms.Label invGridSetTitle;
        private System.Windows.Forms.Label invGridTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label invGridSetLabel;
        private System.Windows.Forms.ComboBox labelCombo;
        private System.Windows.Forms.Label invGridSetSort;
        private System.Windows.Forms.ComboBox sortCombo;
        private System.Windows.Forms.Label invGridSetOrder;
        private System.Windows.Forms.ComboBox orderCombo;
        private System.Windows.Forms.Label invGridBody;
        private System.Windows.Forms.TabPage invListTab;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label invListBody;
        private InventoryVirtualList inventoryViewList;
        private System.Windows.Forms.Label invListTitle;
        private System.Windows.Forms.TabPage invScopeTab;
        private System.Windows.Forms.TableLayoutPanel graphTLP;
        private System.Windows.Forms.Label invScopeSetTitle;
        private RFID_LIB.InventoryViewChart inventoryViewChart;
        private System.Windows.Forms.Label invScopeTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.CheckBox tags_per_secCB;
        private System.Windows.Forms.CheckBox tags_per_scanCB;
        private System.Windows.Forms.CheckBox collisionsCB;
        private System.Windows.Forms.CheckBox qCB;
        private System.Windows.Forms.CheckBox roundsCB;
        private System.Windows.Forms.CheckBox channelsCB;
        private System.Windows.Forms.Label invScopeBody;
        /// <summary>
        /// Bound to NurWatcher's SELECTEDANTENNA field by its designer settings. The antenna
        /// handler below tells NurWatcher to refresh that field after the mask changes.
        /// </summary>
        private NurComboBox selectedAntennaCombo;

        /// <summary>
        /// Reader used by every handler. Update overwrites it with its sender, so it can become
        /// null if Update gets a sender that is not an RfidReader.
        /// </summary>
        private RfidReader hNur;
        /// <summary>
        /// Raised while code sets control values from reader state. Each change handler that writes
        /// to the reader returns early while it is set, which prevents a refresh from echoing
        /// values back.
        /// </summary>
        private bool disableEvents;

        /// <summary>
        /// The reader is stored before InitializeComponent. The designer sets initial values such
        /// as ant1Check.Checked and invTO.Value before it attaches their handlers, so no handler
        /// runs during construction.
        /// </summary>
        public SubFormAdvTest(RfidReader nurApi)
        {
            hNur = nurApi;
            InitializeComponent();

            // Reader events and tag-container delegates are registered only when a reader was
            // given. The tag-info links below are set up either way.
            if (hNur!=null)
            {
                hNur.ConnectedEvent += new EventHandler<NurApiDotNet.NurApi.NurEventArgs>(Update);
                hNur.DisconnectedEvent += new EventHandler<NurApiDotNet.NurApi.NurEventArgs>(Update);

                hNur.usedInventory = RFID_Demo.Properties.Settings.Default.usedInventory;

                // All four inventory displays are registered with the same tag container, so they
                // are all driven from one data source.
                hNur.tagContainer.SetUpdateDelegate(this.inventoryViewGrid.UpdateView);
                hNur.tagContainer.SetUpdateDelegate(this.inventoryViewList.UpdateView);
                hNur.tagContainer.SetUpdateDelegate(this.inventoryViewChart.UpdateView);
                hNur.tagContainer.SetUpdateDelegate(this.inventoryInfo.UpdateView);
            }

            // A selection in the grid or list feeds the chosen tag to tagInfo.
            // inventoryView_SelectedIndexChanged then brings the tag tab to the front.
            inventoryViewGrid.SetUpdateSelectedDelegate(this.tagInfo.UpdateView);
            inventoryViewList.SetUpdateSelectedDelegate(this.tagInfo.UpdateView);

            Lang.UpdateLanguage += new EventHandler(UpdateLanguage);
        }

        /// <summary>
        /// The combo and tab assignments below fire their SelectedIndexChanged handlers. Those
        /// handlers do not check disableEvents and dereference hNur.tagContainer, so the reader
        /// must be present by this point.
        /// </summary>
        private void SubFormAdvTest_Load(object sender, EventArgs e)
        {
            // NurWatcher.I is a shared instance. These subscriptions are made on every Load and
            // are not removed in the code shown.
            NurWatcher.I.ContentChanged += new NurWatcher.ContentChangedHandler(NurWatcher_ContentChanged);
            NurWatcher.I.ValueChanged += new NurWatcher.ValueChangedHandler(NurWatcher_ValueChanged);
            invAdvanced.SetNurApi(hNur);

            // Restores the last view tab. If the index actually changes, viewTabCtrl_UpdateView
            // also runs and stores the same value back.
            viewTabCtrl.SelectedIndex = Properties.Settings.Default.usedView;

            labelCombo.SelectedIndex = inventoryViewGrid.Label;
            sortCombo.SelectedIndex = inventoryViewGrid.Sort;

            // Maps the grid's order to the combo. Ascending becomes item 0; any other order,
            // including None, becomes item 1 ("Descending").
            if (inventoryViewGrid.Order == SortOrder.Ascending)
            {
                this.orderCombo.SelectedIndex = 0;
            }
            else
            {
                this.orderCombo.SelectedIndex = 1;
            }

            this.tags_per_secCB.Checked = inventoryViewChart.TagsPerSec;
            this.tags_per_scanCB.Checked = inventoryViewChart.TagsPerScan;
            // Collisions is forced off instead of being read into collisionsCB, which the designer
            // keeps hidden.
            this.inventoryViewChart.Collisions = false;
            this.qCB.Checked = inventoryViewChart.ParameterQ;
            this.roundsCB.Checked = inventoryViewChart.ParameterRounds;
            this.channelsCB.Checked = inventoryViewChart.Channels;

            UpdateLanguage(this, null);
            // Passing hNur as the sender keeps the current reader, because Update replaces the
            // field with its sender.
            Update(hNur, null);
        }

        /// <summary>
        /// Only antenna-mask changes and the NOT_SET catch-all re-read the check boxes. Every other
        /// field is ignored here.
        /// </summary>
        private void NurWatcher_ValueChanged(NurWatcher.FIELD field, int value)
        {
            switch (field)
            {
                case NurWatcher.FIELD.ANTENNAMASK:
                case NurWatcher.FIELD.NOT_SET:
                        UpdateAntennaMask();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same filter as the value handler, but it relabels and shows or hides the antenna boxes
        /// instead of re-reading which ones are checked.
        /// </summary>
        private void NurWatcher_ContentChanged(NurWatcher.FIELD field)
        {
            switch (field)
            {
                case NurWatcher.FIELD.ANTENNAMASK:
                case NurWatcher.FIELD.NOT_SET:
                    UpdateAntennaContent();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Showing the page refreshes it from the reader. Hiding it stops any asynchronous
        /// inventory that is still running, so nothing keeps scanning for a page that is not
        /// visible.
        /// </summary>
        public void OnVisibility(bool show)
        {
            invAdvanced.OnVisibility(show);
            if (show)
            {
                Update(hNur, null);
            }
            else
            {
                if (hNur.IsAsyncInventoryRunning())
                {
                    hNur.StopAsyncInventory();
                }
            }
        }

        /// <summary>
        /// invAdvanced is translated separately. inventoryInfo updates its own texts through its
        /// own UpdateLanguage.
        /// </summary>
        public void UpdateLanguage(object sender, EventArgs e)
        {
            Lang.TranslateContainer(this);
            Lang.TranslateContainer(invAdvanced);
            inventoryInfo.UpdateLanguage();
        }

        /// <summary>
        /// Used both as the handler for connect/disconnect events and as a direct refresh. When the
        /// sender is not an RfidReader, nothing below runs and hNur is left null.
        /// </summary>
        public void Update(object sender, NurApiDotNet.NurApi.NurEventArgs e)
        {
            this.hNur = sender as RfidReader;

            if (this.hNur != null)
            {
                // The flag stays raised across all refresh calls. The helper methods save and
                // restore it, so it remains true until the last one returns.
                disableEvents = true;
                inventoryViewGrid.UpdateView(this.hNur.tagContainer);
                inventoryViewList.UpdateView(this.hNur.tagContainer);
                inventoryViewChart.UpdateView(this.hNur.tagContainer);
                inventoryInfo.UpdateView(this.hNur.tagContainer);
                UpdateSensorSelections();
                // Labels and visibility are refreshed before the checked states.
                UpdateAntennaContent();
                UpdateAntennaMask();
                disableEvents = false;
            }
        }
        
        private void simpleInvRBtn_CheckedChanged(object sender, EventArgs e)
        {
            hNur.usedInventory = (int)RfidReader.usedInventoryState.SIMPLE;
        }

        private void continuousInvRBtn_CheckedChanged(object sender, EventArgs e)
        {
            hNur.usedInventory = (int)RfidReader.usedInventoryState.FOREVER;
        }

        /// <summary>
        /// The combo's item order (Tag #, EPC, RSSI, Found, Found %) is the index the grid uses for
        /// its label.
        /// </summary>
        private void labelCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            inventoryViewGrid.Label = labelCombo.SelectedIndex;
            inventoryViewGrid.UpdateView(hNur.tagContainer);
        }

        private void sortCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is cast straight to ListViewItemNames, so item order must match that
            // enum's order. For example, picking "RSSI" passes (ListViewItemNames)2. Both the
            // container and the grid receive the choice before the redraw.
            hNur.tagContainer.ListViewSort = (RFID_LIB.ListViewItemNames)sortCombo.SelectedIndex;
            inventoryViewGrid.Sort = sortCombo.SelectedIndex;
            inventoryViewGrid.UpdateView(hNur.tagContainer);
        }

        private void orderCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 is ascending and any other item is descending. The container's order and the
            // grid's order are kept equal.
            if (orderCombo.SelectedIndex == 0)
            {
                hNur.tagContainer.ListViewOrder = System.Windows.Forms.SortOrder.Ascending;
                inventoryViewGrid.Order = SortOrder.Ascending;
            }
            else
            {
                hNur.tagContainer.ListViewOrder = System.Windows.Forms.SortOrder.Descending;
                inventoryViewGrid.Order = SortOrder.Descending;
            }
            inventoryViewGrid.UpdateView(hNur.tagContainer);
        }

        /// <summary>
        /// This handler and the five after it each copy one check box straight onto the matching
        /// chart series flag.
        /// </summary>
        private void tags_per_secCB_CheckedChanged(object sender, EventArgs e)
        {
            inventoryViewChart.TagsPerSec = tags_per_secCB.Checked;
        }

        private void tags_per_scanCB_CheckedChanged(object sender, EventArgs e)
        {
            inventoryViewChart.TagsPerScan = tags_per_scanCB.Checked;
        }

        private void collisionsCB_CheckedChanged(object sender, EventArgs e)
        {
            inventoryViewChart.Collisions = collisionsCB.Checked;
        }

        private void qCB_CheckedChanged(object sender, EventArgs e)
        {
            inventoryViewChart.ParameterQ = qCB.Checked;
        }

        private void roundsCB_CheckedChanged(object sender, EventArgs e)
        {
            inventoryViewChart.ParameterRounds = roundsCB.Checked;
        }

        private void channelsCB_CheckedChanged(object sender, EventArgs e)
        {
            inventoryViewChart.Channels = channelsCB.Checked;
        }

        /// <summary>
        /// Records the tab in the settings object but does not save it. It also resets the info
        /// panel to its first tab (inventory info) and refreshes all views.
        /// </summary>
        private void viewTabCtrl_UpdateView(object sender, EventArgs e)
        {
            Properties.Settings.Default.usedView = viewTabCtrl.SelectedIndex;
            infoTabCtrl.SelectedIndex = 0;
            Update(hNur, null);
        }

        private void inventoryView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is tagInfoTab, which shows the tag just selected in the grid or list.
            infoTabCtrl.SelectedIndex = 1;
        }

        #region Antenna Controls

        /// <summary>
        /// Does nothing while disconnected. Each box is labelled with NurWatcher's name for its
        /// antenna index and shown only when the device's maxAnt exceeds that index. For example,
        /// maxAnt 2 shows only the antennas whose index is 0 or 1.
        /// </summary>
        private void UpdateAntennaContent()
        {
            if (NurWatcher.I.IsConnected)
            {
                ant1Check.Text = NurWatcher.I.ConvertToString(NurWatcher.FIELD.SELECTEDANTENNA, (int) RfidReader.antennaIndex.INTERNAL);
                ant2Check.Text = NurWatcher.I.ConvertToString(NurWatcher.FIELD.SELECTEDANTENNA, (int) RfidReader.antennaIndex.AUX1);
                ant3Check.Text = NurWatcher.I.ConvertToString(NurWatcher.FIELD.SELECTEDANTENNA, (int) RfidReader.antennaIndex.AUX2);
                ant4Check.Text = NurWatcher.I.ConvertToString(NurWatcher.FIELD.SELECTEDANTENNA, (int) RfidReader.antennaIndex.AUX3);

                ant1Check.Visible = NurWatcher.I.DeviceCaps.maxAnt > (int)RfidReader.antennaIndex.INTERNAL;
                ant2Check.Visible = NurWatcher.I.DeviceCaps.maxAnt > (int)RfidReader.antennaIndex.AUX1;
                ant3Check.Visible = NurWatcher.I.DeviceCaps.maxAnt > (int)RfidReader.antennaIndex.AUX2;
                ant4Check.Visible = NurWatcher.I.DeviceCaps.maxAnt > (int)RfidReader.antennaIndex.AUX3;
            }
        }

        private void UpdateAntennaMask()
        {
            // The previous flag value is saved and restored rather than cleared, so a call from
            // inside Update leaves the flag raised.
            bool eventsDisabled = disableEvents;
            disableEvents = true;
            try
            {
                // Reading the mask can throw, for example when there is no connection. The catch
                // then disables the whole antenna panel. The designer also starts it disabled, so
                // it is enabled only after a successful read.
                int m = hNur.AntennaMask;

                ant1Check.Checked = ((m & ((int)RfidReader.antennaMask.INTERNAL)) != 0);
                ant2Check.Checked = ((m & ((int)RfidReader.antennaMask.AUX1)) != 0);
                ant3Check.Checked = ((m & ((int)RfidReader.antennaMask.AUX2)) != 0);
                ant4Check.Checked = ((m & ((int)RfidReader.antennaMask.AUX3)) != 0);

                antennaTLP.Enabled = true;
            }
            catch (Exception)
            {
                antennaTLP.Enabled = false;
            }
            disableEvents = eventsDisabled;
        }

        /// <summary>
        /// Builds the bitmask from the check boxes. For example, boxes 1 and 3 checked give
        /// INTERNAL | AUX2. With every box unchecked the result is 0.
        /// </summary>
        private Int32 GetEnabledAntennaMask()
        {
            Int32 mask = 0;
            mask |= (ant1Check.Checked) ? (int)RfidReader.antennaMask.INTERNAL : 0;
            mask |= (ant2Check.Checked) ? (int)RfidReader.antennaMask.AUX1 : 0;
            mask |= (ant3Check.Checked) ? (int)RfidReader.antennaMask.AUX2 : 0;
            mask |= (ant4Check.Checked) ? (int)RfidReader.antennaMask.AUX3 : 0;
            return mask;
        }

        /// <summary>
        /// A write the reader rejects is ignored. The re-read that follows then puts the boxes back
        /// to the mask the reader actually holds. NurWatcher is told about both the mask and the
        /// selected antenna so that bound controls such as selectedAntennaCombo refresh.
        /// </summary>
        private void antEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (disableEvents) { return; }
            try{hNur.AntennaMask = GetEnabledAntennaMask();}catch (Exception) { }
            UpdateAntennaMask();
            NurWatcher.I.UpdateContent(NurWatcher.FIELD.ANTENNAMASK);
            NurWatcher.I.UpdateContent(NurWatcher.FIELD.SELECTEDANTENNA);
        }

        #endregion

        #region Sensor Controls

        /// <summary>
        /// A combo shows a sensor's action only when the sensor is enabled and its action is 1 to
        /// 3. Otherwise it shows 0, "Disabled". For example, tap enabled with action 2 selects
        /// "Enabled - Scan tag", while tap disabled with action 2 selects "Disabled".
        /// </summary>
        private void UpdateSensorSelections()
        {
            bool eventsDisabled = disableEvents;
            disableEvents = true;
            try
            {
                NurApiDotNet.NurApi.SensorConfig sc = hNur.GetSensorConfig();

                if (sc.tapEnabled && sc.tapAction > 0 && sc.tapAction <= 3)
                {
                    tapSensorCombo.SelectedIndex = sc.tapAction;
                }
                else
                {
                    tapSensorCombo.SelectedIndex = 0;
                }
                if (sc.lightEnabled && sc.lightAction > 0 && sc.lightAction <= 3)
                {
                    lightSensorCombo.SelectedIndex = sc.lightAction;
                }
                else
                {
                    lightSensorCombo.SelectedIndex = 0;
                }

                // NumericUpDown.Value throws when a value is outside 0 to 1000000. Like any reader
                // failure here, that lands in the catch and disables the sensor panel.
                invTO.Value = hNur.localModuleSetup.inventoryTriggerTimeout;
                ssTO.Value = hNur.localModuleSetup.scanSingleTriggerTimeout;

                sensorTLP.Enabled = true;
            }
            catch (Exception)
            {
                sensorTLP.Enabled = false;
            }
            disableEvents = eventsDisabled;
        }

        /// <summary>
        /// Reads the full current config first and changes only the tap fields, so the light sensor
        /// settings are written back as they were. Index 0 writes action 0 with the sensor
        /// disabled. On failure, the error is shown and the combo is refreshed from the reader.
        /// </summary>
        private void tapSensorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disableEvents) { return; }
            try
            {
                NurApiDotNet.NurApi.SensorConfig sc = hNur.GetSensorConfig();

                sc.tapAction = tapSensorCombo.SelectedIndex;
                sc.tapEnabled = tapSensorCombo.SelectedIndex>0;

                hNur.SetSensorConfig(ref sc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateSensorSelections();
            }
        }

        /// <summary>
        /// Mirror of the tap handler for the light sensor. The tap fields are preserved by the
        /// read-modify-write.
        /// </summary>
        private void lightSensorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disableEvents) { return; }
            try
            {
                NurApiDotNet.NurApi.SensorConfig sc = hNur.GetSensorConfig();

                sc.lightAction = lightSensorCombo.SelectedIndex;
                sc.lightEnabled = lightSensorCombo.SelectedIndex > 0;

                hNur.SetSensorConfig(ref sc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateSensorSelections();
            }
        }

        /// <summary>
        /// Changes the timeout in the local copy of the module setup and sends it with flag 1024;
        /// the ssTO handler uses 512 for its field. On failure the local copy is re-read from the
        /// module.
        /// </summary>
        private void invTO_ValueChanged(object sender, EventArgs e)
        {
            if (disableEvents) { return; }
            try
            {
                hNur.localModuleSetup.inventoryTriggerTimeout = (Int32)invTO.Value;
                hNur.SetModuleSetup(1024, ref hNur.localModuleSetup);
            }
            catch (Exception)
            {
                hNur.ReadModuleSetup();
            }
        }

        private void ssTO_ValueChanged(object sender, EventArgs e)
        {
            if (disableEvents) { return; }
            try
            {
                hNur.localModuleSetup.scanSingleTriggerTimeout = (Int32)ssTO.Value;
                hNur.SetModuleSetup(512, ref hNur.localModuleSetup);
            }
            catch (Exception)
            {
                hNur.ReadModuleSetup();
            }
        }

        #endregion
    }
}
