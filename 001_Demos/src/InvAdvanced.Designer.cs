namespace RFID_Demo
{
    partial class InvAdvanced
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
            this.advancedPanel = new System.Windows.Forms.TableLayoutPanel();
            this.adRegion = new System.Windows.Forms.Label();
            this.adLinkFreq = new System.Windows.Forms.Label();
            this.adSingleRead = new System.Windows.Forms.RadioButton();
            this.adContRead = new System.Windows.Forms.RadioButton();
            this.invBtn = new System.Windows.Forms.Button();
            this.adQ = new System.Windows.Forms.Label();
            this.invTargetLabel = new System.Windows.Forms.Label();
            this.adSession = new System.Windows.Forms.Label();
            this.adTxLevel = new System.Windows.Forms.Label();
            this.adRounds = new System.Windows.Forms.Label();
            this.adTxModu = new System.Windows.Forms.Label();
            this.adRxDeco = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.regionCombo = new RFID_Demo.NurComboBox();
            this.lfCombo = new RFID_Demo.NurComboBox();
            this.invQCombo = new RFID_Demo.NurComboBox();
            this.invTargetCombo = new RFID_Demo.NurComboBox();
            this.invSessionCombo = new RFID_Demo.NurComboBox();
            this.txLevelCombo = new RFID_Demo.NurComboBox();
            this.invRoundsCombo = new RFID_Demo.NurComboBox();
            this.txModCombo = new RFID_Demo.NurComboBox();
            this.rxDecCombo = new RFID_Demo.NurComboBox();
            this.selectedAntennaCombo = new RFID_Demo.NurComboBox();
            this.advancedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // advancedPanel
            // 
            this.advancedPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.advancedPanel.ColumnCount = 11;
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.advancedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.advancedPanel.Controls.Add(this.regionCombo, 1, 0);
            this.advancedPanel.Controls.Add(this.adRegion, 0, 0);
            this.advancedPanel.Controls.Add(this.lfCombo, 1, 1);
            this.advancedPanel.Controls.Add(this.adLinkFreq, 0, 1);
            this.advancedPanel.Controls.Add(this.adSingleRead, 9, 0);
            this.advancedPanel.Controls.Add(this.adContRead, 9, 1);
            this.advancedPanel.Controls.Add(this.invBtn, 9, 2);
            this.advancedPanel.Controls.Add(this.adQ, 6, 0);
            this.advancedPanel.Controls.Add(this.invQCombo, 7, 0);
            this.advancedPanel.Controls.Add(this.invTargetLabel, 6, 3);
            this.advancedPanel.Controls.Add(this.invTargetCombo, 7, 3);
            this.advancedPanel.Controls.Add(this.invSessionCombo, 7, 2);
            this.advancedPanel.Controls.Add(this.adSession, 6, 2);
            this.advancedPanel.Controls.Add(this.txLevelCombo, 4, 1);
            this.advancedPanel.Controls.Add(this.adTxLevel, 3, 1);
            this.advancedPanel.Controls.Add(this.invRoundsCombo, 7, 1);
            this.advancedPanel.Controls.Add(this.adRounds, 6, 1);
            this.advancedPanel.Controls.Add(this.txModCombo, 4, 2);
            this.advancedPanel.Controls.Add(this.adTxModu, 3, 2);
            this.advancedPanel.Controls.Add(this.adRxDeco, 0, 2);
            this.advancedPanel.Controls.Add(this.rxDecCombo, 1, 2);
            this.advancedPanel.Controls.Add(this.label1, 3, 3);
            this.advancedPanel.Controls.Add(this.selectedAntennaCombo, 4, 3);
            this.advancedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedPanel.Location = new System.Drawing.Point(0, 0);
            this.advancedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.RowCount = 5;
            this.advancedPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.advancedPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.advancedPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.advancedPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.advancedPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.advancedPanel.Size = new System.Drawing.Size(718, 118);
            this.advancedPanel.TabIndex = 4;
            // 
            // adRegion
            // 
            this.adRegion.AutoSize = true;
            this.adRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adRegion.Location = new System.Drawing.Point(3, 0);
            this.adRegion.Name = "adRegion";
            this.adRegion.Size = new System.Drawing.Size(77, 27);
            this.adRegion.TabIndex = 11;
            this.adRegion.Text = "Region";
            this.adRegion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adLinkFreq
            // 
            this.adLinkFreq.AutoSize = true;
            this.adLinkFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLinkFreq.Location = new System.Drawing.Point(3, 27);
            this.adLinkFreq.Name = "adLinkFreq";
            this.adLinkFreq.Size = new System.Drawing.Size(77, 27);
            this.adLinkFreq.TabIndex = 4;
            this.adLinkFreq.Text = "Link frequency";
            this.adLinkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adSingleRead
            // 
            this.adSingleRead.AutoSize = true;
            this.adSingleRead.Location = new System.Drawing.Point(572, 3);
            this.adSingleRead.Name = "adSingleRead";
            this.adSingleRead.Size = new System.Drawing.Size(103, 17);
            this.adSingleRead.TabIndex = 19;
            this.adSingleRead.Text = "Simple Inventory";
            this.adSingleRead.UseVisualStyleBackColor = true;
            // 
            // adContRead
            // 
            this.adContRead.AutoSize = true;
            this.adContRead.Checked = true;
            this.adContRead.Location = new System.Drawing.Point(572, 30);
            this.adContRead.Name = "adContRead";
            this.adContRead.Size = new System.Drawing.Size(114, 17);
            this.adContRead.TabIndex = 20;
            this.adContRead.TabStop = true;
            this.adContRead.Text = "Continuous Inventory";
            this.adContRead.UseVisualStyleBackColor = true;
            // 
            // invBtn
            // 
            this.invBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invBtn.Location = new System.Drawing.Point(572, 57);
            this.invBtn.Name = "invBtn";
            this.advancedPanel.SetRowSpan(this.invBtn, 2);
            this.invBtn.Size = new System.Drawing.Size(114, 48);
            this.invBtn.TabIndex = 21;
            this.invBtn.Text = "Start Inventory";
            this.invBtn.UseVisualStyleBackColor = true;
            this.invBtn.Click += new System.EventHandler(this.invBtn_Click);
            // 
            // adQ
            // 
            this.adQ.AutoSize = true;
            this.adQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adQ.Location = new System.Drawing.Point(396, 0);
            this.adQ.Name = "adQ";
            this.adQ.Size = new System.Drawing.Size(44, 27);
            this.adQ.TabIndex = 8;
            this.adQ.Text = "Q";
            this.adQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // invTargetLabel
            // 
            this.invTargetLabel.AutoSize = true;
            this.invTargetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invTargetLabel.Location = new System.Drawing.Point(396, 81);
            this.invTargetLabel.Name = "invTargetLabel";
            this.invTargetLabel.Size = new System.Drawing.Size(44, 27);
            this.invTargetLabel.TabIndex = 22;
            this.invTargetLabel.Text = "Target";
            this.invTargetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adSession
            // 
            this.adSession.AutoSize = true;
            this.adSession.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSession.Location = new System.Drawing.Point(396, 54);
            this.adSession.Name = "adSession";
            this.adSession.Size = new System.Drawing.Size(44, 27);
            this.adSession.TabIndex = 9;
            this.adSession.Text = "Session";
            this.adSession.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adTxLevel
            // 
            this.adTxLevel.AutoSize = true;
            this.adTxLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTxLevel.Location = new System.Drawing.Point(192, 27);
            this.adTxLevel.Name = "adTxLevel";
            this.adTxLevel.Size = new System.Drawing.Size(92, 27);
            this.adTxLevel.TabIndex = 7;
            this.adTxLevel.Text = "TX level";
            this.adTxLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adRounds
            // 
            this.adRounds.AutoSize = true;
            this.adRounds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adRounds.Location = new System.Drawing.Point(396, 27);
            this.adRounds.Name = "adRounds";
            this.adRounds.Size = new System.Drawing.Size(44, 27);
            this.adRounds.TabIndex = 14;
            this.adRounds.Text = "Rounds";
            this.adRounds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adTxModu
            // 
            this.adTxModu.AutoSize = true;
            this.adTxModu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTxModu.Location = new System.Drawing.Point(192, 54);
            this.adTxModu.Name = "adTxModu";
            this.adTxModu.Size = new System.Drawing.Size(92, 27);
            this.adTxModu.TabIndex = 6;
            this.adTxModu.Text = "TX modulation";
            this.adTxModu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adRxDeco
            // 
            this.adRxDeco.AutoSize = true;
            this.adRxDeco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adRxDeco.Location = new System.Drawing.Point(3, 54);
            this.adRxDeco.Name = "adRxDeco";
            this.adRxDeco.Size = new System.Drawing.Size(77, 27);
            this.adRxDeco.TabIndex = 5;
            this.adRxDeco.Text = "RX decoding";
            this.adRxDeco.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(192, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 27);
            this.label1.TabIndex = 24;
            this.label1.Text = "Selected Antenna";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // regionCombo
            // 
            this.regionCombo.AutoUpdateNurModule = true;
            this.regionCombo.AutoUpdateWhenConnect = true;
            this.advancedPanel.SetColumnSpan(this.regionCombo, 4);
            this.regionCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.regionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regionCombo.Field = NurWatcher.FIELD.REGION;
            this.regionCombo.FormattingEnabled = true;
            this.regionCombo.Location = new System.Drawing.Point(86, 3);
            this.regionCombo.Name = "regionCombo";
            this.regionCombo.NurValue = -1;
            this.regionCombo.Size = new System.Drawing.Size(284, 21);
            this.regionCombo.TabIndex = 0;
            this.regionCombo.UseNurWatcher = true;
            // 
            // lfCombo
            // 
            this.lfCombo.AutoUpdateNurModule = true;
            this.lfCombo.AutoUpdateWhenConnect = true;
            this.lfCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lfCombo.DropDownWidth = 120;
            this.lfCombo.Field = NurWatcher.FIELD.LINKFREQ;
            this.lfCombo.FormattingEnabled = true;
            this.lfCombo.Location = new System.Drawing.Point(86, 30);
            this.lfCombo.Name = "lfCombo";
            this.lfCombo.NurValue = -1;
            this.lfCombo.Size = new System.Drawing.Size(80, 21);
            this.lfCombo.TabIndex = 1;
            this.lfCombo.UseNurWatcher = true;
            // 
            // invQCombo
            // 
            this.invQCombo.AutoUpdateNurModule = true;
            this.invQCombo.AutoUpdateWhenConnect = true;
            this.invQCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.invQCombo.Field = NurWatcher.FIELD.INVQ;
            this.invQCombo.FormattingEnabled = true;
            this.invQCombo.Location = new System.Drawing.Point(446, 3);
            this.invQCombo.Name = "invQCombo";
            this.invQCombo.NurValue = -1;
            this.invQCombo.Size = new System.Drawing.Size(100, 21);
            this.invQCombo.TabIndex = 5;
            this.invQCombo.UseNurWatcher = true;
            // 
            // invTargetCombo
            // 
            this.invTargetCombo.AutoUpdateNurModule = true;
            this.invTargetCombo.AutoUpdateWhenConnect = true;
            this.invTargetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.invTargetCombo.Field = NurWatcher.FIELD.INVTARGET;
            this.invTargetCombo.FormattingEnabled = true;
            this.invTargetCombo.Location = new System.Drawing.Point(446, 84);
            this.invTargetCombo.Name = "invTargetCombo";
            this.invTargetCombo.NurValue = -1;
            this.invTargetCombo.Size = new System.Drawing.Size(100, 21);
            this.invTargetCombo.TabIndex = 23;
            this.invTargetCombo.UseNurWatcher = true;
            // 
            // invSessionCombo
            // 
            this.invSessionCombo.AutoUpdateNurModule = true;
            this.invSessionCombo.AutoUpdateWhenConnect = true;
            this.invSessionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.invSessionCombo.Field = NurWatcher.FIELD.INVSESSION;
            this.invSessionCombo.FormattingEnabled = true;
            this.invSessionCombo.Location = new System.Drawing.Point(446, 57);
            this.invSessionCombo.Name = "invSessionCombo";
            this.invSessionCombo.NurValue = -1;
            this.invSessionCombo.Size = new System.Drawing.Size(100, 21);
            this.invSessionCombo.TabIndex = 7;
            this.invSessionCombo.UseNurWatcher = true;
            // 
            // txLevelCombo
            // 
            this.txLevelCombo.AutoUpdateNurModule = true;
            this.txLevelCombo.AutoUpdateWhenConnect = true;
            this.txLevelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txLevelCombo.Field = NurWatcher.FIELD.TXLEVEL;
            this.txLevelCombo.FormattingEnabled = true;
            this.txLevelCombo.Location = new System.Drawing.Point(290, 30);
            this.txLevelCombo.Name = "txLevelCombo";
            this.txLevelCombo.NurValue = -1;
            this.txLevelCombo.Size = new System.Drawing.Size(80, 21);
            this.txLevelCombo.TabIndex = 2;
            this.txLevelCombo.UseNurWatcher = true;
            // 
            // invRoundsCombo
            // 
            this.invRoundsCombo.AutoUpdateNurModule = true;
            this.invRoundsCombo.AutoUpdateWhenConnect = true;
            this.invRoundsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.invRoundsCombo.Field = NurWatcher.FIELD.INVROUNDS;
            this.invRoundsCombo.FormattingEnabled = true;
            this.invRoundsCombo.Location = new System.Drawing.Point(446, 30);
            this.invRoundsCombo.Name = "invRoundsCombo";
            this.invRoundsCombo.NurValue = -1;
            this.invRoundsCombo.Size = new System.Drawing.Size(100, 21);
            this.invRoundsCombo.TabIndex = 6;
            this.invRoundsCombo.UseNurWatcher = true;
            // 
            // txModCombo
            // 
            this.txModCombo.AutoUpdateNurModule = true;
            this.txModCombo.AutoUpdateWhenConnect = true;
            this.txModCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txModCombo.Field = NurWatcher.FIELD.TXMODULATION;
            this.txModCombo.FormattingEnabled = true;
            this.txModCombo.Location = new System.Drawing.Point(290, 57);
            this.txModCombo.Name = "txModCombo";
            this.txModCombo.NurValue = -1;
            this.txModCombo.Size = new System.Drawing.Size(80, 21);
            this.txModCombo.TabIndex = 4;
            this.txModCombo.UseNurWatcher = true;
            // 
            // rxDecCombo
            // 
            this.rxDecCombo.AutoUpdateNurModule = true;
            this.rxDecCombo.AutoUpdateWhenConnect = true;
            this.rxDecCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rxDecCombo.Field = NurWatcher.FIELD.RXDECODING;
            this.rxDecCombo.FormattingEnabled = true;
            this.rxDecCombo.Location = new System.Drawing.Point(86, 57);
            this.rxDecCombo.Name = "rxDecCombo";
            this.rxDecCombo.NurValue = -1;
            this.rxDecCombo.Size = new System.Drawing.Size(80, 21);
            this.rxDecCombo.TabIndex = 3;
            this.rxDecCombo.UseNurWatcher = true;
            // 
            // selectedAntennaCombo
            // 
            this.selectedAntennaCombo.AutoUpdateNurModule = true;
            this.selectedAntennaCombo.AutoUpdateWhenConnect = true;
            this.selectedAntennaCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedAntennaCombo.Field = NurWatcher.FIELD.SELECTEDANTENNA;
            this.selectedAntennaCombo.FormattingEnabled = true;
            this.selectedAntennaCombo.Location = new System.Drawing.Point(290, 84);
            this.selectedAntennaCombo.Name = "selectedAntennaCombo";
            this.selectedAntennaCombo.NurValue = -1;
            this.selectedAntennaCombo.Size = new System.Drawing.Size(80, 21);
            this.selectedAntennaCombo.TabIndex = 25;
            this.selectedAntennaCombo.UseNurWatcher = true;
            // 
            // InvAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.advancedPanel);
            this.Name = "InvAdvanced";
            this.Size = new System.Drawing.Size(718, 118);
            this.advancedPanel.ResumeLayout(false);
            this.advancedPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel advancedPanel;
        private NurComboBox regionCombo;
        private System.Windows.Forms.Label adRegion;
        private NurComboBox invSessionCombo;
        private NurComboBox invQCombo;
        private System.Windows.Forms.Label adSession;
        private System.Windows.Forms.Label adQ;
        private NurComboBox rxDecCombo;
        private NurComboBox lfCombo;
        private System.Windows.Forms.Label adLinkFreq;
        private NurComboBox txModCombo;
        private System.Windows.Forms.Label adTxModu;
        private System.Windows.Forms.Label adTxLevel;
        private NurComboBox txLevelCombo;
        private NurComboBox invRoundsCombo;
        private System.Windows.Forms.Label adRounds;
        private System.Windows.Forms.RadioButton adSingleRead;
        private System.Windows.Forms.RadioButton adContRead;
        private System.Windows.Forms.Button invBtn;
        private System.Windows.Forms.Label adRxDeco;
        private System.Windows.Forms.Label invTargetLabel;
        private NurComboBox invTargetCombo;
        private System.Windows.Forms.Label label1;
        private NurComboBox selectedAntennaCombo;
    }
}
