/*
 * A user control that holds a test panel and a reflected-power panel, and hands both of them the
 * same RfidReader. The constructor stores the reader and then subscribes Update to the reader's
 * connected and disconnected events and UpdateLanguage to Lang's event. The Load handler and
 * OnVisibility(true) also call Update, so the child panels get the reader again on connect,
 * disconnect, load and each show.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_Demo
{
    public partial class SubFormRD : UserControl, ISubForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        

        private RfidReader hNur;
        private TableLayoutPanel optionsTLP;
        private TabControl tabControl1;
        private TabPage testTab;
        private TableLayoutPanel titleTLP;
        private PictureBox pictureBox4;
        private Label title;
        private Label titleDesc;
        private NurPanelTest testPanel;
        private TabPage tabPage1;
        private NurReflectedPower nurReflectedPower;

        public SubFormRD(RfidReader nurApi)
        {
            hNur = nurApi;
            InitializeComponent();
            // The same Update handler serves both connect and disconnect, so the panels are
            // refreshed on either change.
            hNur.ConnectedEvent += Update;
            hNur.DisconnectedEvent += Update;
            Lang.UpdateLanguage += UpdateLanguage;
        }

        private void SubFormRD_Load(object sender, System.EventArgs e)
        {
            // The stored hNur is passed as sender because Update takes its reader from the sender,
            // not from the field.
            Update(hNur, null);
        }
                
        public void OnVisibility(bool show)
        {
            // Visibility goes to the reflected-power panel on both show and hide. The refresh
            // below runs only on show.
            nurReflectedPower.OnVisibility(show);
            if (show)
            {
                Update(hNur, null);
            }
        }

        public void UpdateLanguage(object sender, System.EventArgs e)
        {
            Lang.TranslateContainer(this);
        }

        public void Update(object sender, NurApi.NurEventArgs e)
        {
            // The "as" cast sets hNur to null when the sender is not an RfidReader, and that null
            // is what both panels then receive.
            hNur = sender as RfidReader;
            testPanel.Update(hNur);
            nurReflectedPower.Update(hNur);
        }
                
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubFormRD));
            this.optionsTLP = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.testTab = new System.Windows.Forms.TabPage();
            this.testPanel = new RFID_Demo.NurPanelTest();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.nurReflectedPower = new RFID_Demo.NurReflectedPower();
            this.titleTLP = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.title = new System.Windows.Forms.Label();
            this.titleDesc = new System.Windows.Forms.Label();
            this.optionsTLP.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.testTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.titleTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // optionsTLP
            // 
            this.optionsTLP.ColumnCount = 1;
            this.optionsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.optionsTLP.Controls.Add(this.tabControl1, 0, 1);
            this.optionsTLP.Controls.Add(this.titleTLP, 0, 0);
            this.optionsTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsTLP.Location = new System.Drawing.Point(0, 0);
            this.optionsTLP.Margin = new System.Windows.Forms.Padding(0);
            this.optionsTLP.Name = "optionsTLP";
            this.optionsTLP.RowCount = 2;
            this.optionsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.optionsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.optionsTLP.Size = new System.Drawing.Size(516, 420);
            this.optionsTLP.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.testTab);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 60);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(516, 360);
            this.tabControl1.TabIndex = 3;
            // 
            // testTab
            // 
            this.testTab.Controls.Add(this.testPanel);
            this.testTab.Location = new System.Drawing.Point(4, 22);
            this.testTab.Name = "testTab";
            this.testTab.Padding = new System.Windows.Forms.Padding(3);
            this.testTab.Size = new System.Drawing.Size(508, 334);
            this.testTab.TabIndex = 0;
            this.testTab.Text = "Nur Tests";
            this.testTab.UseVisualStyleBackColor = true;
            // 
            // testPanel
            // 
            this.testPanel.AutoSize = true;
            this.testPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.testPanel.Location = new System.Drawing.Point(6, 6);
            this.testPanel.Name = "testPanel";
            this.testPanel.Size = new System.Drawing.Size(528, 83);
            this.testPanel.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.nurReflectedPower);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(508, 334);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Reflected Power";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // nurReflectedPower
            // 
            this.nurReflectedPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nurReflectedPower.Location = new System.Drawing.Point(3, 3);
            this.nurReflectedPower.Name = "nurReflectedPower";
            this.nurReflectedPower.Size = new System.Drawing.Size(502, 328);
            this.nurReflectedPower.TabIndex = 0;
            // 
            // titleTLP
            // 
            this.titleTLP.AutoSize = true;
            this.titleTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.titleTLP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(139)))), ((int)(((byte)(31)))));
            this.titleTLP.ColumnCount = 2;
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
            this.titleTLP.Size = new System.Drawing.Size(516, 50);
            this.titleTLP.TabIndex = 10;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(391, 5);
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
            this.title.Size = new System.Drawing.Size(386, 26);
            this.title.TabIndex = 1;
            this.title.Text = "Research and Development";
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
            this.titleDesc.Size = new System.Drawing.Size(386, 14);
            this.titleDesc.TabIndex = 2;
            this.titleDesc.Text = "titleDesc";
            // 
            // SubFormRD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsTLP);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SubFormRD";
            this.Size = new System.Drawing.Size(516, 420);
            this.Load += new System.EventHandler(this.SubFormRD_Load);
            this.optionsTLP.ResumeLayout(false);
            this.optionsTLP.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.testTab.ResumeLayout(false);
            this.testTab.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.titleTLP.ResumeLayout(false);
            this.titleTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
