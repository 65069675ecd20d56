using System;
using System.Windows.Forms;
using NurApiDotNet;

namespace RFID_Demo
{
    partial class CtrlInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage infoTab;
        private TabPage pictureTab;
        private TableLayoutPanel imageTLP;
        private Label imageText;
        private PictureBox imageBox;
        private Label warningText;
        private DeviceInfo connectedDeviceInfo1;
        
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pictureTab = new System.Windows.Forms.TabPage();
            this.imageTLP = new System.Windows.Forms.TableLayoutPanel();
            this.warningText = new System.Windows.Forms.Label();
            this.imageText = new System.Windows.Forms.Label();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.infoTab = new System.Windows.Forms.TabPage();
            this.connectedDeviceInfo1 = new RFID_Demo.DeviceInfo();
            this.tabControl1.SuspendLayout();
            this.pictureTab.SuspendLayout();
            this.imageTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.infoTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pictureTab);
            this.tabControl1.Controls.Add(this.infoTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(443, 349);
            this.tabControl1.TabIndex = 5;
            // 
            // pictureTab
            // 
            this.pictureTab.BackColor = System.Drawing.Color.White;
            this.pictureTab.Controls.Add(this.imageTLP);
            this.pictureTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pictureTab.Location = new System.Drawing.Point(4, 22);
            this.pictureTab.Name = "pictureTab";
            this.pictureTab.Size = new System.Drawing.Size(435, 323);
            this.pictureTab.TabIndex = 1;
            this.pictureTab.Text = "pictureTab";
            // 
            // imageTLP
            // 
            this.imageTLP.AutoSize = true;
            this.imageTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageTLP.ColumnCount = 1;
            this.imageTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.imageTLP.Controls.Add(this.warningText, 0, 2);
            this.imageTLP.Controls.Add(this.imageText, 0, 1);
            this.imageTLP.Controls.Add(this.imageBox, 0, 0);
            this.imageTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageTLP.Location = new System.Drawing.Point(0, 0);
            this.imageTLP.Margin = new System.Windows.Forms.Padding(0);
            this.imageTLP.MinimumSize = new System.Drawing.Size(200, 200);
            this.imageTLP.Name = "imageTLP";
            this.imageTLP.Padding = new System.Windows.Forms.Padding(10);
            this.imageTLP.RowCount = 3;
            this.imageTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.imageTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.imageTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.imageTLP.Size = new System.Drawing.Size(435, 323);
            this.imageTLP.TabIndex = 2;
            // 
            // warningText
            // 
            this.warningText.AutoSize = true;
            this.warningText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warningText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningText.ForeColor = System.Drawing.Color.DarkRed;
            this.warningText.Location = new System.Drawing.Point(10, 300);
            this.warningText.Margin = new System.Windows.Forms.Padding(0);
            this.warningText.Name = "warningText";
            this.warningText.Size = new System.Drawing.Size(415, 13);
            this.warningText.TabIndex = 3;
            this.warningText.Text = "warningText";
            this.warningText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageText
            // 
            this.imageText.AutoSize = true;
            this.imageText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageText.Location = new System.Drawing.Point(10, 287);
            this.imageText.Margin = new System.Windows.Forms.Padding(0);
            this.imageText.Name = "imageText";
            this.imageText.Size = new System.Drawing.Size(415, 13);
            this.imageText.TabIndex = 1;
            this.imageText.Text = "imageText";
            this.imageText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageBox
            // 
            this.imageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBox.Location = new System.Drawing.Point(10, 10);
            this.imageBox.Margin = new System.Windows.Forms.Padding(0);
            this.imageBox.Name = "imageBox";
            this.imageBox.Size = new System.Drawing.Size(415, 277);
            this.imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imageBox.TabIndex = 2;
            this.imageBox.TabStop = false;
            this.imageBox.Visible = false;
            // 
            // infoTab
            // 
            this.infoTab.BackColor = System.Drawing.Color.White;
            this.infoTab.Controls.Add(this.connectedDeviceInfo1);
            this.infoTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoTab.ImageIndex = 0;
            this.infoTab.Location = new System.Drawing.Point(4, 22);
            this.infoTab.Margin = new System.Windows.Forms.Padding(0);
            this.infoTab.Name = "infoTab";
            this.infoTab.Padding = new System.Windows.Forms.Padding(10);
            this.infoTab.Size = new System.Drawing.Size(435, 323);
            this.infoTab.TabIndex = 0;
            this.infoTab.Text = "Info";
            // 
            // connectedDeviceInfo1
            // 
            this.connectedDeviceInfo1.AutoSize = true;
            this.connectedDeviceInfo1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.connectedDeviceInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectedDeviceInfo1.Location = new System.Drawing.Point(10, 10);
            this.connectedDeviceInfo1.Name = "connectedDeviceInfo1";
            this.connectedDeviceInfo1.Size = new System.Drawing.Size(415, 303);
            this.connectedDeviceInfo1.TabIndex = 6;
            // 
            // CtrlInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tabControl1);
            this.Name = "CtrlInfo";
            this.Size = new System.Drawing.Size(443, 349);
            this.Load += new System.EventHandler(this.Info_Load);
            this.tabControl1.ResumeLayout(false);
            this.pictureTab.ResumeLayout(false);
            this.pictureTab.PerformLayout();
            this.imageTLP.ResumeLayout(false);
            this.imageTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.infoTab.ResumeLayout(false);
            this.infoTab.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
