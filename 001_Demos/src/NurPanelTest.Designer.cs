using System.Drawing;
namespace RFID_Demo
{
    partial class NurPanelTest
    {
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
            this.testPanel = new System.Windows.Forms.TableLayoutPanel();
            this.testLinkFreqTXT = new System.Windows.Forms.Label();
            this.testFreqTXT = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.continousCarrierBtn = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.channelUD = new System.Windows.Forms.NumericUpDown();
            this.continousCarrierCombo = new System.Windows.Forms.ComboBox();
            this.regionCombo = new RFID_Demo.NurComboBox();
            this.txLevelCombo = new RFID_Demo.NurComboBox();
            this.txModCombo = new RFID_Demo.NurComboBox();
            this.testPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelUD)).BeginInit();
            this.SuspendLayout();
            // 
            // testPanel
            // 
            this.testPanel.AutoSize = true;
            this.testPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.testPanel.ColumnCount = 7;
            this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.testPanel.Controls.Add(this.testLinkFreqTXT, 4, 3);
            this.testPanel.Controls.Add(this.regionCombo, 1, 0);
            this.testPanel.Controls.Add(this.testFreqTXT, 4, 2);
            this.testPanel.Controls.Add(this.label3, 0, 0);
            this.testPanel.Controls.Add(this.label14, 3, 1);
            this.testPanel.Controls.Add(this.label10, 0, 2);
            this.testPanel.Controls.Add(this.txLevelCombo, 1, 2);
            this.testPanel.Controls.Add(this.continousCarrierBtn, 6, 0);
            this.testPanel.Controls.Add(this.label12, 3, 0);
            this.testPanel.Controls.Add(this.label9, 0, 1);
            this.testPanel.Controls.Add(this.txModCombo, 1, 1);
            this.testPanel.Controls.Add(this.channelUD, 4, 1);
            this.testPanel.Controls.Add(this.continousCarrierCombo, 4, 0);
            this.testPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testPanel.Location = new System.Drawing.Point(0, 0);
            this.testPanel.Margin = new System.Windows.Forms.Padding(10);
            this.testPanel.Name = "testPanel";
            this.testPanel.RowCount = 4;
            this.testPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.testPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.testPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.testPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.testPanel.Size = new System.Drawing.Size(528, 96);
            this.testPanel.TabIndex = 4;
            // 
            // testLinkFreqTXT
            // 
            this.testLinkFreqTXT.AutoSize = true;
            this.testLinkFreqTXT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testLinkFreqTXT.Location = new System.Drawing.Point(282, 83);
            this.testLinkFreqTXT.Name = "testLinkFreqTXT";
            this.testLinkFreqTXT.Size = new System.Drawing.Size(142, 13);
            this.testLinkFreqTXT.TabIndex = 27;
            this.testLinkFreqTXT.Text = "testLinkFreqTXT";
            this.testLinkFreqTXT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.testLinkFreqTXT.Visible = false;
            // 
            // testFreqTXT
            // 
            this.testFreqTXT.AutoSize = true;
            this.testFreqTXT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testFreqTXT.Location = new System.Drawing.Point(282, 56);
            this.testFreqTXT.Name = "testFreqTXT";
            this.testFreqTXT.Size = new System.Drawing.Size(142, 27);
            this.testFreqTXT.TabIndex = 26;
            this.testFreqTXT.Text = "testFreqTXT";
            this.testFreqTXT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.testFreqTXT.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 29);
            this.label3.TabIndex = 11;
            this.label3.Text = "Region";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(230, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 27);
            this.label14.TabIndex = 23;
            this.label14.Text = "Channel";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(3, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 27);
            this.label10.TabIndex = 7;
            this.label10.Text = "TX level";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // continousCarrierBtn
            // 
            this.continousCarrierBtn.Enabled = false;
            this.continousCarrierBtn.Location = new System.Drawing.Point(450, 3);
            this.continousCarrierBtn.Name = "continousCarrierBtn";
            this.continousCarrierBtn.Size = new System.Drawing.Size(75, 23);
            this.continousCarrierBtn.TabIndex = 19;
            this.continousCarrierBtn.Text = "Start";
            this.continousCarrierBtn.UseVisualStyleBackColor = true;
            this.continousCarrierBtn.Click += new System.EventHandler(this.continousCarrierBtn_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(230, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 29);
            this.label12.TabIndex = 17;
            this.label12.Text = "Tests";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 27);
            this.label9.TabIndex = 6;
            this.label9.Text = "TX modulation";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // channelUD
            // 
            this.channelUD.Enabled = false;
            this.channelUD.Location = new System.Drawing.Point(282, 32);
            this.channelUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.channelUD.Name = "channelUD";
            this.channelUD.Size = new System.Drawing.Size(142, 20);
            this.channelUD.TabIndex = 20;
            this.channelUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.channelUD.ValueChanged += new System.EventHandler(this.channelUD_ValueChanged);
            // 
            // continousCarrierCombo
            // 
            this.continousCarrierCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.continousCarrierCombo.FormattingEnabled = true;
            this.continousCarrierCombo.Items.AddRange(new object[] {
            "Carrier on",
            "Modulation on",
            "Modulation on with hop",
            "Receiver on"});
            this.continousCarrierCombo.Location = new System.Drawing.Point(282, 3);
            this.continousCarrierCombo.Name = "continousCarrierCombo";
            this.continousCarrierCombo.Size = new System.Drawing.Size(142, 21);
            this.continousCarrierCombo.TabIndex = 18;
            this.continousCarrierCombo.SelectedIndexChanged += new System.EventHandler(this.continousCarrierDDL_SelectedIndexChanged);
            // 
            // regionCombo
            // 
            this.regionCombo.AutoUpdateNurModule = true;
            this.regionCombo.AutoUpdateWhenConnect = true;
            this.regionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regionCombo.Field = NurWatcher.FIELD.REGION;
            this.regionCombo.FormattingEnabled = true;
            this.regionCombo.Location = new System.Drawing.Point(84, 3);
            this.regionCombo.Name = "regionCombo";
            this.regionCombo.NurValue = -1;
            this.regionCombo.Size = new System.Drawing.Size(120, 21);
            this.regionCombo.TabIndex = 0;
            this.regionCombo.UseNurWatcher = true;
            this.regionCombo.SelectedIndexChanged += new System.EventHandler(this.regionCombo_SelectedIndexChanged);
            // 
            // txLevelCombo
            // 
            this.txLevelCombo.AutoUpdateNurModule = true;
            this.txLevelCombo.AutoUpdateWhenConnect = true;
            this.txLevelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txLevelCombo.Field = NurWatcher.FIELD.TXLEVEL;
            this.txLevelCombo.FormattingEnabled = true;
            this.txLevelCombo.Location = new System.Drawing.Point(84, 59);
            this.txLevelCombo.Name = "txLevelCombo";
            this.txLevelCombo.NurValue = -1;
            this.txLevelCombo.Size = new System.Drawing.Size(120, 21);
            this.txLevelCombo.TabIndex = 2;
            this.txLevelCombo.UseNurWatcher = true;
            this.txLevelCombo.SelectedIndexChanged += new System.EventHandler(this.txLevelCombo_SelectedIndexChanged);
            // 
            // txModCombo
            // 
            this.txModCombo.AutoUpdateNurModule = true;
            this.txModCombo.AutoUpdateWhenConnect = true;
            this.txModCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txModCombo.Field = NurWatcher.FIELD.TXMODULATION;
            this.txModCombo.FormattingEnabled = true;
            this.txModCombo.Location = new System.Drawing.Point(84, 32);
            this.txModCombo.Name = "txModCombo";
            this.txModCombo.NurValue = -1;
            this.txModCombo.Size = new System.Drawing.Size(120, 21);
            this.txModCombo.TabIndex = 4;
            this.txModCombo.UseNurWatcher = true;
            this.txModCombo.SelectedIndexChanged += new System.EventHandler(this.txModCombo_SelectedIndexChanged);
            // 
            // NurPanelTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.testPanel);
            this.Name = "NurPanelTest";
            this.Size = new System.Drawing.Size(528, 96);
            this.testPanel.ResumeLayout(false);
            this.testPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel testPanel;
        private RFID_Demo.NurComboBox regionCombo;
        private System.Windows.Forms.Label label3;
        private RFID_Demo.NurComboBox txModCombo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private RFID_Demo.NurComboBox txLevelCombo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button continousCarrierBtn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown channelUD;
        private System.Windows.Forms.ComboBox continousCarrierCombo;
        private System.Windows.Forms.Label testLinkFreqTXT;
        private System.Windows.Forms.Label testFreqTXT;
    }
}
