/*
 * A Windows Forms control for picking an inventoried tag from a list, setting an access password
 * and a singulation filter (bank, address, mask, bit length), and reading the whole tag into four
 * memory-bank views. The constructor subscribes to several reader events. Connect and disconnect
 * events drive Update, tag-container changes refresh the list, and tag-data updates feed the
 * views. Singulation changes run UpdateAccessCtrl, which copies the reader's singulation state
 * into the controls. User edits flow the other way through handlers that write into
 * hNur.singulation. The shared disableEvents counter stops those handlers from echoing values
 * while code is setting the controls itself.
 */
using System.Drawing;
using System.Windows.Forms;
using NurApiDotNet;
using System;
using NurApiTypes;
using RFID_LIB;

namespace RFID_Demo
{
    public class SubFormWriteTag : System.Windows.Forms.UserControl, ISubForm
    {
        /// <summary>
        /// Reader used by every handler; Update replaces it with the event sender on each call.
        /// </summary>
        private RfidReader hNur;
        /// <summary>
        /// Suppression counter: the value handlers return early while it is above zero, and it is
        /// raised around programmatic writes to the controls.
        /// </summary>
        private int disableEvents;
        /// <summary>
        /// Set to true when the control is shown and cleared by the refresh button.
        /// </summary>
        private bool updateReaderSettings;

        #region UI
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel baseTLP;
        private System.Windows.Forms.TabControl tagListCtrl;
        private System.Windows.Forms.Label bodyText;
        private System.Windows.Forms.TableLayoutPanel titleTLP;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label titleDesc;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TabPage tagListTab;
        private System.Windows.Forms.TableLayoutPanel tagListTLP;
        private System.Windows.Forms.Label tagListBody;
        private RFID_LIB.WriterVirtualList writeViewList;
        private System.Windows.Forms.Label writeListTitle;
        private System.Windows.Forms.Button refreshBtn;
        private System.Windows.Forms.TabControl accessTabCtrl;
        private System.Windows.Forms.TabPage accessCtrlTab;
        private System.Windows.Forms.TableLayoutPanel accessCtrlTLP;
        private System.Windows.Forms.Label accessCtrlBody;
        private System.Windows.Forms.Label cbPasswdLabel;
        private System.Windows.Forms.Label sbBitLenLabel;
        private System.Windows.Forms.Label sbMaskLabel;
        private System.Windows.Forms.Label sbAddrLabel;
        private System.Windows.Forms.Label sbBankLabel;
        private System.Windows.Forms.ComboBox sbBank;
        private System.Windows.Forms.NumericUpDown sbAddr;
        private Be.Windows.Forms.HexBox sbMask;
        private System.Windows.Forms.NumericUpDown sbBitLen;
        private System.Windows.Forms.CheckBox sbUseSingulation;
        private System.Windows.Forms.CheckBox cbUsePasswd;
        private System.Windows.Forms.Label sbAddrBitsLabel;
        private System.Windows.Forms.Label sbBitLenBitsLabel;
        private System.Windows.Forms.Label sbMaskHexLabel;
        private System.Windows.Forms.Label cbPasswdHexLabel;
        private System.Windows.Forms.Button readTagBtn;
        private Be.Windows.Forms.HexBox cbPasswd;
        private System.Windows.Forms.Label adLinkFreq;
        private RFID_Demo.NurComboBox lfCombo;
        private RFID_Demo.NurComboBox txLevelCombo;
        private System.Windows.Forms.Label adTxLevel;
        private RFID_Demo.NurComboBox txModCombo;
        private System.Windows.Forms.Label adTxModu;
        private System.Windows.Forms.Label adRxDeco;
        private RFID_Demo.NurComboBox rxDecCombo;
        private System.Windows.Forms.TabControl infoTabCtrl;
        private System.Windows.Forms.TabPage pwdInfoTab;
        private PWDView pwdView;
        private System.Windows.Forms.TabPage epcInfoTab;
        private EPCView epcView;
        private System.Windows.Forms.TabPage tidInfoTab;
        private TIDView tidView;
        private System.Windows.Forms.TabPage userInfoTab;
        private USERView userView;
        #endregion

        /// <summary>
        /// Reader subscriptions are skipped when nurApi is null, but the list selection and
        /// language hooks are always attached.
        /// </summary>
        public SubFormWriteTag(RfidReader nurApi)
        {
            hNur = nurApi;
            InitializeComponent();

            if (hNur != null)
            {
                hNur.ConnectedEvent += new EventHandler<NurApiDotNet.NurApi.NurEventArgs>(this.Update);
                hNur.DisconnectedEvent += new EventHandler<NurApiDotNet.NurApi.NurEventArgs>(this.Update);

                hNur.tagContainer.SetUpdateDelegate(writeViewList.UpdateView);

                hNur.tagDataContent.TagDataUpdated += pwdView.UpdateTagData;
                hNur.tagDataContent.TagDataUpdated += epcView.UpdateTagData;
                hNur.tagDataContent.TagDataUpdated += tidView.UpdateTagData;
                hNur.tagDataContent.TagDataUpdated += userView.UpdateTagData;
                // Subscribed after the four views, so the button label is reset only after they
                // have received the new data.
                hNur.tagDataContent.TagDataUpdated += tagDataContent_TagDataUpdated;

                hNur.singulation.SingulationUpdated += UpdateAccessCtrl;
            }

            writeViewList.SelectedTagChanged += SetTag;

            Lang.UpdateLanguage += UpdateLanguage;
        }
        /// <summary>
        /// Restores the label that SetTag and readTagBtn_Click change to "Reading..." before a
        /// read.
        /// </summary>
        private void tagDataContent_TagDataUpdated(object sender, EventArgs e)
        {
            readTagBtn.Text = "Read Tag";
        }

        /// <summary>
        /// The designer starts both boxes checked, so unchecking them fires their CheckedChanged
        /// handlers. That turns off password use and singulation on the reader and disables the
        /// dependent controls.
        /// </summary>
        private void SubFormWriteTag_Load(object sender, EventArgs e)
        {
            cbUsePasswd.Checked = false;
            sbUseSingulation.Checked = false;

            UpdateLanguage(this, null);
            Update(hNur, null);
        }

        /// <summary>
        /// On hide, any running asynchronous inventory is stopped so it does not continue in the
        /// background.
        /// </summary>
        public void OnVisibility(bool show)
        {
            if (show)
            {
                updateReaderSettings = true; //Update reader settings again.
                Update(hNur, null); //Update all setting now.
            }
            else
            {
                //Shutdown if this dialog is hidden.
                if (hNur.IsAsyncInventoryRunning())
                {
                    hNur.StopAsyncInventory();
                }
            }
        }

        public void UpdateLanguage(Object sender, EventArgs e)
        {
            Lang.TranslateContainer(this);
        }

        /// <summary>
        /// If sender is not an RfidReader, hNur becomes null and the whole control is disabled.
        /// </summary>
        public void Update(Object sender, NurApiDotNet.NurApi.NurEventArgs e)
        {
            hNur = sender as RfidReader;

            if (hNur != null)
            {
                writeViewList.UpdateView(hNur.tagContainer);
            }

            // The chained assignment disables this control and gives the same flag to the panels
            // and views. It is true only with a reader whose IsReadyToRock returns true.
            bool connected = Enabled = ((hNur != null) && hNur.IsReadyToRock());
            tagListTLP.Enabled = connected;
            accessCtrlTLP.Enabled = connected;

            pwdView.Enabled = connected;
            epcView.Enabled = connected;
            tidView.Enabled = connected;
            userView.Enabled = connected;
        }

        /// <summary>
        /// Runs when the list selection changes. It builds a singulation filter from the chosen
        /// tag's EPC and then reads the tag.
        /// </summary>
        public void SetTag(TagItem tag)
        {
            //Update singulation, so that we can read.
            RfidReader.FixXPC(ref tag.tag);
            // Bank 1 is EPC (matching the sbBank items), and address 32 bits skips the Gen2 CRC
            // and PC words at the start of that bank.
            hNur.singulation.sBank = 1;
            hNur.singulation.sAddress = 32;
            hNur.singulation.sMask = tag.tag.epc;
            // Bit length covers the whole EPC, so a 12-byte EPC gives 96 bits.
            hNur.singulation.sMaskBitLength = hNur.singulation.sMask.Length * 8;
            hNur.singulation.sUseSingulation = true;            
            hNur.singulation.UpdateSingulation();

            Program.nur.tagDataContent.Clear();
            Program.nur.tagDataContent.Update();
            // Lets the cleared views repaint before the read call is made.
            Application.DoEvents();

            readTagBtn.Text = "Reading...";

            hNur.ReadWholeTagContent();
        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            if (updateReaderSettings)
            {
                updateReaderSettings = false;
            }
            hNur.RefreshListOfTags();
        }

        #region AccessCtrl

        /// <summary>
        /// Toggles whether the password is used for access and enables the password controls to
        /// match.
        /// </summary>
        private void cbUsePasswd_CheckedChanged(object sender, EventArgs e)
        {
            bool newVal = cbUsePasswd.Checked;
            hNur.singulation.secured = newVal;
            cbPasswdLabel.Enabled = newVal;
            cbPasswd.Enabled = newVal;
            cbPasswdHexLabel.Enabled = newVal;
        }

        /// <summary>
        /// Toggles singulation on the reader and enables or disables all eleven filter controls
        /// together.
        /// </summary>
        private void sbUseSingulation_CheckedChanged(object sender, EventArgs e)
        {
            bool newVal = sbUseSingulation.Checked;
            hNur.singulation.sUseSingulation = newVal;
            sbBankLabel.Enabled = newVal;
            sbBank.Enabled = newVal;
            sbAddrLabel.Enabled = newVal;
            sbAddr.Enabled = newVal;
            sbAddrBitsLabel.Enabled = newVal;
            sbMaskLabel.Enabled = newVal;
            sbMask.Enabled = newVal;
            sbMaskHexLabel.Enabled = newVal;
            sbBitLenLabel.Enabled = newVal;
            sbBitLen.Enabled = newVal;
            sbBitLenBitsLabel.Enabled = newVal;   
        }

        #endregion

        #region Access ctrl member functions

        /// <summary>
        /// Same read sequence as SetTag, but it uses whatever singulation and password are
        /// currently set.
        /// </summary>
        private void readTagBtn_Click(object sender, EventArgs e)
        {
            Program.nur.tagDataContent.Clear();
            Program.nur.tagDataContent.Update();
            Application.DoEvents();

            readTagBtn.Text = "Reading...";

            hNur.ReadWholeTagContent();
        }

        private void UpdateAccessCtrl(object sender, EventArgs e)
        {
            // Raised so the value handlers fired by these assignments do not write partly updated
            // values back into the singulation. The checkbox handlers ignore the counter, so they
            // still re-sync control enablement.
            disableEvents++;

            cbUsePasswd.Checked = hNur.singulation.secured;
            // The password is shown as big-endian bytes; cbPasswd_TextChanged converts them back
            // to system order.
            cbPasswd.Value = Util.ConvertToBigEndiaBytes(hNur.singulation.passwd);

            sbUseSingulation.Checked = hNur.singulation.sUseSingulation;
            // sBank must be 0–3, the indices of the four items in the list.
            sbBank.SelectedIndex = hNur.singulation.sBank;
            sbAddr.Value = hNur.singulation.sAddress;
            sbMask.Value = hNur.singulation.sMask;
            // sbBitLen allows at most 496, which is a 62-byte mask.
            sbBitLen.Value = hNur.singulation.sMaskBitLength;

            disableEvents--;
        }

        private void cbPasswd_TextChanged(object sender, EventArgs e)
        {
            if (disableEvents > 0) return;
            // The password box is fixed at four bytes.
            hNur.singulation.passwd = Util.ConvertBigEndiaToSystemEndia(cbPasswd.Value);
        }

        private void sbBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disableEvents > 0) return;
            hNur.singulation.sBank = (byte)sbBank.SelectedIndex;
        }

        private void sbAddr_ValueChanged(object sender, EventArgs e)
        {
            if (disableEvents > 0) return;
            // sbAddr's maximum is the largest uint, so the cast always fits.
            hNur.singulation.sAddress = (uint)sbAddr.Value;
        }

        private void sbMask_TextChanged(object sender, EventArgs e)
        {
            if (disableEvents > 0) return;
            // A new mask resets the bit length to the full mask, for example 4 bytes gives 32
            // bits. Setting sbBitLen then runs sbBitLen_ValueChanged, which stores the same value
            // again.
            hNur.singulation.sMask = sbMask.Value;
            hNur.singulation.sMaskBitLength = hNur.singulation.sMask.Length * 8;
            sbBitLen.Value = hNur.singulation.sMaskBitLength;
        }

        private void sbBitLen_ValueChanged(object sender, EventArgs e)
        {
            if (disableEvents > 0) return;

            // Clamps the length to the mask size. For example, with a 4-byte mask an entry of 40
            // becomes 32. Shorter lengths are kept, so only a prefix of the mask is compared.
            if (sbBitLen.Value > hNur.singulation.sMask.Length * 8)
            {
                // Guards the write so this handler does not re-enter itself.
                disableEvents++;
                sbBitLen.Value = hNur.singulation.sMask.Length * 8;
                disableEvents--;
            }

            hNur.singulation.sMaskBitLength = (int) sbBitLen.Value;
        }
        #endregion

        #region UI Project
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal and only when the designer created
            // it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubFormWriteTag));
            this.baseTLP = new System.Windows.Forms.TableLayoutPanel();
            this.titleTLP = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.title = new System.Windows.Forms.Label();
            this.titleDesc = new System.Windows.Forms.Label();
            this.tagListCtrl = new System.Windows.Forms.TabControl();
            this.tagListTab = new System.Windows.Forms.TabPage();
            this.tagListTLP = new System.Windows.Forms.TableLayoutPanel();
            this.adTxModu = new System.Windows.Forms.Label();
            this.writeViewList = new RFID_LIB.WriterVirtualList();
            this.writeListTitle = new System.Windows.Forms.Label();
            this.tagListBody = new System.Windows.Forms.Label();
            this.adTxLevel = new System.Windows.Forms.Label();
            this.txLevelCombo = new RFID_Demo.NurComboBox();
            this.adRxDeco = new System.Windows.Forms.Label();
            this.rxDecCombo = new RFID_Demo.NurComboBox();
            this.lfCombo = new RFID_Demo.NurComboBox();
            this.txModCombo = new RFID_Demo.NurComboBox();
            this.adLinkFreq = new System.Windows.Forms.Label();
            this.refreshBtn = new System.Windows.Forms.Button();
            this.bodyText = new System.Windows.Forms.Label();
            this.infoTabCtrl = new System.Windows.Forms.TabControl();
            this.pwdInfoTab = new System.Windows.Forms.TabPage();
            this.pwdView = new RFID_Demo.PWDView();
            this.epcInfoTab = new System.Windows.Forms.TabPage();
            this.epcView = new RFID_Demo.EPCView();
            this.tidInfoTab = new System.Windows.Forms.TabPage();
            this.tidView = new RFID_Demo.TIDView();
            this.userInfoTab = new System.Windows.Forms.TabPage();
            this.userView = new RFID_Demo.USERView();
            this.accessTabCtrl = new System.Windows.Forms.TabControl();
            this.accessCtrlTab = new System.Windows.Forms.TabPage();
            this.accessCtrlTLP = new System.Windows.Forms.TableLayoutPanel();
            this.accessCtrlBody = new System.Windows.Forms.Label();
            this.cbPasswdLabel = new System.Windows.Forms.Label();
            this.sbBankLabel = new System.Windows.Forms.Label();
            this.sbAddrLabel = new System.Windows.Forms.Label();
            this.sbBitLenLabel = new System.Windows.Forms.Label();
            this.sbMaskLabel = new System.Windows.Forms.Label();
            this.sbBank = new System.Windows.Forms.ComboBox();
            this.sbAddr = new System.Windows.Forms.NumericUpDown();
            this.sbMask = new Be.Windows.Forms.HexBox();
            this.sbBitLen = new System.Windows.Forms.NumericUpDown();
            this.sbUseSingulation = new System.Windows.Forms.CheckBox();
            this.cbUsePasswd = new System.Windows.Forms.CheckBox();
            this.sbAddrBitsLabel = new System.Windows.Forms.Label();
            this.sbBitLenBitsLabel = new System.Windows.Forms.Label();
            this.sbMaskHexLabel = new System.Windows.Forms.Label();
            this.cbPasswdHexLabel = new System.Windows.Forms.Label();
            this.readTagBtn = new System.Windows.Forms.Button();
            this.cbPasswd = new Be.Windows.Forms.HexBox();
            this.baseTLP.SuspendLayout();
            this.titleTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tagListCtrl.SuspendLayout();
            this.tagListTab.SuspendLayout();
            this.tagListTLP.SuspendLayout();
            this.infoTabCtrl.SuspendLayout();
            this.pwdInfoTab.SuspendLayout();
            this.epcInfoTab.SuspendLayout();
            this.tidInfoTab.SuspendLayout();
            this.userInfoTab.SuspendLayout();
            this.accessTabCtrl.SuspendLayout();
            this.accessCtrlTab.SuspendLayout();
            this.accessCtrlTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbBitLen)).BeginInit();
            this.SuspendLayout();
            // 
            // baseTLP
            // 
            this.baseTLP.ColumnCount = 2;
            this.baseTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.baseTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTLP.Controls.Add(this.titleTLP, 0, 0);
            this.baseTLP.Controls.Add(this.tagListCtrl, 0, 3);
            this.baseTLP.Controls.Add(this.bodyText, 0, 1);
            this.baseTLP.Controls.Add(this.infoTabCtrl, 1, 3);
            this.baseTLP.Controls.Add(this.accessTabCtrl, 0, 4);
            this.baseTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTLP.Location = new System.Drawing.Point(0, 0);
            this.baseTLP.Margin = new System.Windows.Forms.Padding(0);
            this.baseTLP.Name = "baseTLP";
            this.baseTLP.RowCount = 5;
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 270F));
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
            // tagListCtrl
            // 
            this.tagListCtrl.Controls.Add(this.tagListTab);
            this.tagListCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagListCtrl.Location = new System.Drawing.Point(0, 103);
            this.tagListCtrl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tagListCtrl.Name = "tagListCtrl";
            this.tagListCtrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tagListCtrl.SelectedIndex = 0;
            this.tagListCtrl.Size = new System.Drawing.Size(450, 387);
            this.tagListCtrl.TabIndex = 1;
            // 
            // tagListTab
            // 
            this.tagListTab.Controls.Add(this.tagListTLP);
            this.tagListTab.Location = new System.Drawing.Point(4, 22);
            this.tagListTab.Name = "tagListTab";
            this.tagListTab.Padding = new System.Windows.Forms.Padding(3);
            this.tagListTab.Size = new System.Drawing.Size(442, 361);
            this.tagListTab.TabIndex = 4;
            this.tagListTab.Text = "tagListTab";
            this.tagListTab.UseVisualStyleBackColor = true;
            // 
            // tagListTLP
            // 
            this.tagListTLP.ColumnCount = 6;
            this.tagListTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tagListTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tagListTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tagListTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tagListTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tagListTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tagListTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tagListTLP.Controls.Add(this.adTxModu, 0, 4);
            this.tagListTLP.Controls.Add(this.writeViewList, 0, 2);
            this.tagListTLP.Controls.Add(this.writeListTitle, 0, 1);
            this.tagListTLP.Controls.Add(this.tagListBody, 0, 0);
            this.tagListTLP.Controls.Add(this.adTxLevel, 0, 3);
            this.tagListTLP.Controls.Add(this.txLevelCombo, 1, 3);
            this.tagListTLP.Controls.Add(this.adRxDeco, 3, 3);
            this.tagListTLP.Controls.Add(this.rxDecCombo, 4, 3);
            this.tagListTLP.Controls.Add(this.lfCombo, 4, 4);
            this.tagListTLP.Controls.Add(this.txModCombo, 1, 4);
            this.tagListTLP.Controls.Add(this.adLinkFreq, 3, 4);
            this.tagListTLP.Controls.Add(this.refreshBtn, 5, 0);
            this.tagListTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagListTLP.Location = new System.Drawing.Point(3, 3);
            this.tagListTLP.Margin = new System.Windows.Forms.Padding(5);
            this.tagListTLP.Name = "tagListTLP";
            this.tagListTLP.RowCount = 5;
            this.tagListTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tagListTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tagListTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tagListTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tagListTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tagListTLP.Size = new System.Drawing.Size(436, 355);
            this.tagListTLP.TabIndex = 6;
            // 
            // adTxModu
            // 
            this.adTxModu.AutoSize = true;
            this.adTxModu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTxModu.Location = new System.Drawing.Point(3, 328);
            this.adTxModu.Name = "adTxModu";
            this.adTxModu.Size = new System.Drawing.Size(75, 27);
            this.adTxModu.TabIndex = 20;
            this.adTxModu.Text = "TX modulation";
            this.adTxModu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // writeViewList
            // 
            this.writeViewList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tagListTLP.SetColumnSpan(this.writeViewList, 6);
            this.writeViewList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.writeViewList.Location = new System.Drawing.Point(5, 49);
            this.writeViewList.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.writeViewList.mode = System.Windows.Forms.View.Details;
            this.writeViewList.Name = "writeViewList";
            this.writeViewList.Size = new System.Drawing.Size(426, 247);
            this.writeViewList.TabIndex = 4;
            // 
            // writeListTitle
            // 
            this.writeListTitle.AutoSize = true;
            this.writeListTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.writeListTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tagListTLP.SetColumnSpan(this.writeListTitle, 6);
            this.writeListTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.writeListTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.writeListTitle.ForeColor = System.Drawing.Color.Black;
            this.writeListTitle.Location = new System.Drawing.Point(5, 34);
            this.writeListTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.writeListTitle.Name = "writeListTitle";
            this.writeListTitle.Size = new System.Drawing.Size(426, 15);
            this.writeListTitle.TabIndex = 10;
            this.writeListTitle.Text = "writeListTitle";
            // 
            // tagListBody
            // 
            this.tagListBody.AutoSize = true;
            this.tagListTLP.SetColumnSpan(this.tagListBody, 5);
            this.tagListBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagListBody.Location = new System.Drawing.Point(5, 10);
            this.tagListBody.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.tagListBody.Name = "tagListBody";
            this.tagListBody.Size = new System.Drawing.Size(346, 14);
            this.tagListBody.TabIndex = 11;
            this.tagListBody.Text = "tagListBody";
            // 
            // adTxLevel
            // 
            this.adTxLevel.AutoSize = true;
            this.adTxLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTxLevel.Location = new System.Drawing.Point(3, 301);
            this.adTxLevel.Name = "adTxLevel";
            this.adTxLevel.Size = new System.Drawing.Size(75, 27);
            this.adTxLevel.TabIndex = 21;
            this.adTxLevel.Text = "TX level";
            this.adTxLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txLevelCombo
            // 
            this.txLevelCombo.AutoUpdateNurModule = true;
            this.txLevelCombo.AutoUpdateWhenConnect = true;
            this.txLevelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txLevelCombo.Field = NurWatcher.FIELD.TXLEVEL;
            this.txLevelCombo.FormattingEnabled = true;
            this.txLevelCombo.Location = new System.Drawing.Point(84, 304);
            this.txLevelCombo.Name = "txLevelCombo";
            this.txLevelCombo.NurValue = -1;
            this.txLevelCombo.Size = new System.Drawing.Size(80, 21);
            this.txLevelCombo.TabIndex = 16;
            this.txLevelCombo.UseNurWatcher = true;
            // 
            // adRxDeco
            // 
            this.adRxDeco.AutoSize = true;
            this.adRxDeco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adRxDeco.Location = new System.Drawing.Point(190, 301);
            this.adRxDeco.Name = "adRxDeco";
            this.adRxDeco.Size = new System.Drawing.Size(77, 27);
            this.adRxDeco.TabIndex = 19;
            this.adRxDeco.Text = "RX decoding";
            this.adRxDeco.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rxDecCombo
            // 
            this.rxDecCombo.AutoUpdateNurModule = true;
            this.rxDecCombo.AutoUpdateWhenConnect = true;
            this.rxDecCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rxDecCombo.Field = NurWatcher.FIELD.RXDECODING;
            this.rxDecCombo.FormattingEnabled = true;
            this.rxDecCombo.Location = new System.Drawing.Point(273, 304);
            this.rxDecCombo.Name = "rxDecCombo";
            this.rxDecCombo.NurValue = -1;
            this.rxDecCombo.Size = new System.Drawing.Size(80, 21);
            this.rxDecCombo.TabIndex = 17;
            this.rxDecCombo.UseNurWatcher = true;
            // 
            // lfCombo
            // 
            this.lfCombo.AutoUpdateNurModule = true;
            this.lfCombo.AutoUpdateWhenConnect = true;
            this.lfCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lfCombo.DropDownWidth = 120;
            this.lfCombo.Field = NurWatcher.FIELD.LINKFREQ;
            this.lfCombo.FormattingEnabled = true;
            this.lfCombo.Location = new System.Drawing.Point(273, 331);
            this.lfCombo.Name = "lfCombo";
            this.lfCombo.NurValue = -1;
            this.lfCombo.Size = new System.Drawing.Size(80, 21);
            this.lfCombo.TabIndex = 15;
            this.lfCombo.UseNurWatcher = true;
            // 
            // txModCombo
            // 
            this.txModCombo.AutoUpdateNurModule = true;
            this.txModCombo.AutoUpdateWhenConnect = true;
            this.txModCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txModCombo.Field = NurWatcher.FIELD.TXMODULATION;
            this.txModCombo.FormattingEnabled = true;
            this.txModCombo.Location = new System.Drawing.Point(84, 331);
            this.txModCombo.Name = "txModCombo";
            this.txModCombo.NurValue = -1;
            this.txModCombo.Size = new System.Drawing.Size(80, 21);
            this.txModCombo.TabIndex = 18;
            this.txModCombo.UseNurWatcher = true;
            // 
            // adLinkFreq
            // 
            this.adLinkFreq.AutoSize = true;
            this.adLinkFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLinkFreq.Location = new System.Drawing.Point(190, 328);
            this.adLinkFreq.Name = "adLinkFreq";
            this.adLinkFreq.Size = new System.Drawing.Size(77, 27);
            this.adLinkFreq.TabIndex = 14;
            this.adLinkFreq.Text = "Link frequency";
            this.adLinkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // refreshBtn
            // 
            this.refreshBtn.Location = new System.Drawing.Point(359, 3);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(74, 23);
            this.refreshBtn.TabIndex = 13;
            this.refreshBtn.Text = "refreshBtn";
            this.refreshBtn.UseVisualStyleBackColor = true;
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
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
            this.infoTabCtrl.Controls.Add(this.pwdInfoTab);
            this.infoTabCtrl.Controls.Add(this.epcInfoTab);
            this.infoTabCtrl.Controls.Add(this.tidInfoTab);
            this.infoTabCtrl.Controls.Add(this.userInfoTab);
            this.infoTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoTabCtrl.Location = new System.Drawing.Point(460, 103);
            this.infoTabCtrl.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.infoTabCtrl.Name = "infoTabCtrl";
            this.infoTabCtrl.RightToLeftLayout = true;
            this.baseTLP.SetRowSpan(this.infoTabCtrl, 2);
            this.infoTabCtrl.SelectedIndex = 0;
            this.infoTabCtrl.Size = new System.Drawing.Size(486, 657);
            this.infoTabCtrl.TabIndex = 5;
            // 
            // pwdInfoTab
            // 
            this.pwdInfoTab.Controls.Add(this.pwdView);
            this.pwdInfoTab.Location = new System.Drawing.Point(4, 22);
            this.pwdInfoTab.Name = "pwdInfoTab";
            this.pwdInfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.pwdInfoTab.Size = new System.Drawing.Size(478, 631);
            this.pwdInfoTab.TabIndex = 3;
            this.pwdInfoTab.Text = "RESERVED";
            this.pwdInfoTab.UseVisualStyleBackColor = true;
            // 
            // pwdView
            // 
            this.pwdView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwdView.Location = new System.Drawing.Point(3, 3);
            this.pwdView.Name = "pwdView";
            this.pwdView.Size = new System.Drawing.Size(472, 625);
            this.pwdView.TabIndex = 0;
            // 
            // epcInfoTab
            // 
            this.epcInfoTab.Controls.Add(this.epcView);
            this.epcInfoTab.Location = new System.Drawing.Point(4, 22);
            this.epcInfoTab.Name = "epcInfoTab";
            this.epcInfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.epcInfoTab.Size = new System.Drawing.Size(478, 631);
            this.epcInfoTab.TabIndex = 2;
            this.epcInfoTab.Text = "EPC";
            this.epcInfoTab.UseVisualStyleBackColor = true;
            // 
            // epcView
            // 
            this.epcView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.epcView.Location = new System.Drawing.Point(3, 3);
            this.epcView.Name = "epcView";
            this.epcView.Size = new System.Drawing.Size(472, 625);
            this.epcView.TabIndex = 0;
            // 
            // tidInfoTab
            // 
            this.tidInfoTab.Controls.Add(this.tidView);
            this.tidInfoTab.Location = new System.Drawing.Point(4, 22);
            this.tidInfoTab.Name = "tidInfoTab";
            this.tidInfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.tidInfoTab.Size = new System.Drawing.Size(478, 631);
            this.tidInfoTab.TabIndex = 1;
            this.tidInfoTab.Text = "TID";
            this.tidInfoTab.UseVisualStyleBackColor = true;
            // 
            // tidView
            // 
            this.tidView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tidView.Location = new System.Drawing.Point(3, 3);
            this.tidView.Name = "tidView";
            this.tidView.Size = new System.Drawing.Size(472, 625);
            this.tidView.TabIndex = 0;
            // 
            // userInfoTab
            // 
            this.userInfoTab.Controls.Add(this.userView);
            this.userInfoTab.Location = new System.Drawing.Point(4, 22);
            this.userInfoTab.Name = "userInfoTab";
            this.userInfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.userInfoTab.Size = new System.Drawing.Size(478, 631);
            this.userInfoTab.TabIndex = 4;
            this.userInfoTab.Text = "USER";
            this.userInfoTab.UseVisualStyleBackColor = true;
            // 
            // userView
            // 
            this.userView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userView.Location = new System.Drawing.Point(3, 3);
            this.userView.Name = "userView";
            this.userView.Size = new System.Drawing.Size(472, 625);
            this.userView.TabIndex = 1;
            // 
            // accessTabCtrl
            // 
            this.accessTabCtrl.Controls.Add(this.accessCtrlTab);
            this.accessTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessTabCtrl.Location = new System.Drawing.Point(0, 500);
            this.accessTabCtrl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.accessTabCtrl.Name = "accessTabCtrl";
            this.accessTabCtrl.SelectedIndex = 0;
            this.accessTabCtrl.Size = new System.Drawing.Size(450, 260);
            this.accessTabCtrl.TabIndex = 10;
            // 
            // accessCtrlTab
            // 
            this.accessCtrlTab.Controls.Add(this.accessCtrlTLP);
            this.accessCtrlTab.Location = new System.Drawing.Point(4, 22);
            this.accessCtrlTab.Name = "accessCtrlTab";
            this.accessCtrlTab.Padding = new System.Windows.Forms.Padding(3);
            this.accessCtrlTab.Size = new System.Drawing.Size(442, 234);
            this.accessCtrlTab.TabIndex = 0;
            this.accessCtrlTab.Text = "accessCtrlTab";
            this.accessCtrlTab.UseVisualStyleBackColor = true;
            // 
            // accessCtrlTLP
            // 
            this.accessCtrlTLP.ColumnCount = 4;
            this.accessCtrlTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.accessCtrlTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.accessCtrlTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.accessCtrlTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.accessCtrlTLP.Controls.Add(this.accessCtrlBody, 0, 0);
            this.accessCtrlTLP.Controls.Add(this.cbPasswdLabel, 0, 2);
            this.accessCtrlTLP.Controls.Add(this.sbBankLabel, 0, 4);
            this.accessCtrlTLP.Controls.Add(this.sbAddrLabel, 0, 5);
            this.accessCtrlTLP.Controls.Add(this.sbBitLenLabel, 0, 7);
            this.accessCtrlTLP.Controls.Add(this.sbMaskLabel, 0, 6);
            this.accessCtrlTLP.Controls.Add(this.sbBank, 1, 4);
            this.accessCtrlTLP.Controls.Add(this.sbAddr, 1, 5);
            this.accessCtrlTLP.Controls.Add(this.sbMask, 1, 6);
            this.accessCtrlTLP.Controls.Add(this.sbBitLen, 1, 7);
            this.accessCtrlTLP.Controls.Add(this.sbUseSingulation, 3, 4);
            this.accessCtrlTLP.Controls.Add(this.cbUsePasswd, 3, 2);
            this.accessCtrlTLP.Controls.Add(this.sbAddrBitsLabel, 2, 5);
            this.accessCtrlTLP.Controls.Add(this.sbBitLenBitsLabel, 2, 7);
            this.accessCtrlTLP.Controls.Add(this.sbMaskHexLabel, 2, 6);
            this.accessCtrlTLP.Controls.Add(this.cbPasswdHexLabel, 2, 2);
            this.accessCtrlTLP.Controls.Add(this.readTagBtn, 3, 6);
            this.accessCtrlTLP.Controls.Add(this.cbPasswd, 1, 2);
            this.accessCtrlTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessCtrlTLP.Location = new System.Drawing.Point(3, 3);
            this.accessCtrlTLP.Margin = new System.Windows.Forms.Padding(5);
            this.accessCtrlTLP.Name = "accessCtrlTLP";
            this.accessCtrlTLP.RowCount = 9;
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.accessCtrlTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.accessCtrlTLP.Size = new System.Drawing.Size(436, 228);
            this.accessCtrlTLP.TabIndex = 7;
            // 
            // accessCtrlBody
            // 
            this.accessCtrlBody.AutoSize = true;
            this.accessCtrlTLP.SetColumnSpan(this.accessCtrlBody, 3);
            this.accessCtrlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessCtrlBody.Location = new System.Drawing.Point(5, 20);
            this.accessCtrlBody.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.accessCtrlBody.Name = "accessCtrlBody";
            this.accessCtrlBody.Size = new System.Drawing.Size(294, 13);
            this.accessCtrlBody.TabIndex = 11;
            this.accessCtrlBody.Text = "accessCtrlBody";
            // 
            // cbPasswdLabel
            // 
            this.cbPasswdLabel.AutoSize = true;
            this.cbPasswdLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPasswdLabel.Location = new System.Drawing.Point(3, 58);
            this.cbPasswdLabel.Name = "cbPasswdLabel";
            this.cbPasswdLabel.Size = new System.Drawing.Size(53, 26);
            this.cbPasswdLabel.TabIndex = 12;
            this.cbPasswdLabel.Text = "Password";
            this.cbPasswdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sbBankLabel
            // 
            this.sbBankLabel.AutoSize = true;
            this.sbBankLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbBankLabel.Location = new System.Drawing.Point(3, 104);
            this.sbBankLabel.Name = "sbBankLabel";
            this.sbBankLabel.Size = new System.Drawing.Size(53, 27);
            this.sbBankLabel.TabIndex = 14;
            this.sbBankLabel.Text = "Bank";
            this.sbBankLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sbAddrLabel
            // 
            this.sbAddrLabel.AutoSize = true;
            this.sbAddrLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbAddrLabel.Location = new System.Drawing.Point(3, 131);
            this.sbAddrLabel.Name = "sbAddrLabel";
            this.sbAddrLabel.Size = new System.Drawing.Size(53, 26);
            this.sbAddrLabel.TabIndex = 15;
            this.sbAddrLabel.Text = "Address";
            this.sbAddrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sbBitLenLabel
            // 
            this.sbBitLenLabel.AutoSize = true;
            this.sbBitLenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbBitLenLabel.Location = new System.Drawing.Point(3, 186);
            this.sbBitLenLabel.Name = "sbBitLenLabel";
            this.sbBitLenLabel.Size = new System.Drawing.Size(53, 26);
            this.sbBitLenLabel.TabIndex = 17;
            this.sbBitLenLabel.Text = "Length";
            this.sbBitLenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sbMaskLabel
            // 
            this.sbMaskLabel.AutoSize = true;
            this.sbMaskLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbMaskLabel.Location = new System.Drawing.Point(3, 157);
            this.sbMaskLabel.Name = "sbMaskLabel";
            this.sbMaskLabel.Size = new System.Drawing.Size(53, 29);
            this.sbMaskLabel.TabIndex = 16;
            this.sbMaskLabel.Text = "Mask";
            this.sbMaskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sbBank
            // 
            this.sbBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sbBank.FormattingEnabled = true;
            this.sbBank.Items.AddRange(new object[] {
            "0 - Password",
            "1 - EPC",
            "2 - TID",
            "3 - User"});
            this.sbBank.Location = new System.Drawing.Point(62, 107);
            this.sbBank.Name = "sbBank";
            this.sbBank.Size = new System.Drawing.Size(179, 21);
            this.sbBank.TabIndex = 18;
            this.sbBank.SelectedIndexChanged += new System.EventHandler(this.sbBank_SelectedIndexChanged);
            // 
            // sbAddr
            // 
            this.sbAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbAddr.Location = new System.Drawing.Point(62, 134);
            this.sbAddr.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.sbAddr.Name = "sbAddr";
            this.sbAddr.Size = new System.Drawing.Size(179, 20);
            this.sbAddr.TabIndex = 19;
            this.sbAddr.ValueChanged += new System.EventHandler(this.sbAddr_ValueChanged);
            // 
            // sbMask
            // 
            this.sbMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbMask.FixedSizeInBytes = 0;
            this.sbMask.Location = new System.Drawing.Point(62, 160);
            this.sbMask.MaxSizeInBytes = 0;
            this.sbMask.Name = "sbMask";
            this.sbMask.Size = new System.Drawing.Size(179, 20);
            this.sbMask.TabIndex = 20;
            this.sbMask.Value = new byte[0];
            this.sbMask.TextChanged += new System.EventHandler(this.sbMask_TextChanged);
            // 
            // sbBitLen
            // 
            this.sbBitLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbBitLen.Location = new System.Drawing.Point(62, 189);
            this.sbBitLen.Maximum = new decimal(new int[] {
            496,
            0,
            0,
            0});
            this.sbBitLen.Name = "sbBitLen";
            this.sbBitLen.Size = new System.Drawing.Size(179, 20);
            this.sbBitLen.TabIndex = 21;
            this.sbBitLen.Value = new decimal(new int[] {
            96,
            0,
            0,
            0});
            this.sbBitLen.ValueChanged += new System.EventHandler(this.sbBitLen_ValueChanged);
            // 
            // sbUseSingulation
            // 
            this.sbUseSingulation.AutoSize = true;
            this.sbUseSingulation.Checked = true;
            this.sbUseSingulation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sbUseSingulation.Location = new System.Drawing.Point(307, 107);
            this.sbUseSingulation.Name = "sbUseSingulation";
            this.sbUseSingulation.Size = new System.Drawing.Size(98, 17);
            this.sbUseSingulation.TabIndex = 22;
            this.sbUseSingulation.Text = "Use singulation";
            this.sbUseSingulation.UseVisualStyleBackColor = true;
            this.sbUseSingulation.CheckedChanged += new System.EventHandler(this.sbUseSingulation_CheckedChanged);
            // 
            // cbUsePasswd
            // 
            this.cbUsePasswd.AutoSize = true;
            this.cbUsePasswd.Checked = true;
            this.cbUsePasswd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsePasswd.Location = new System.Drawing.Point(307, 61);
            this.cbUsePasswd.Name = "cbUsePasswd";
            this.cbUsePasswd.Size = new System.Drawing.Size(84, 17);
            this.cbUsePasswd.TabIndex = 23;
            this.cbUsePasswd.Text = "Use passwd";
            this.cbUsePasswd.UseVisualStyleBackColor = true;
            this.cbUsePasswd.CheckedChanged += new System.EventHandler(this.cbUsePasswd_CheckedChanged);
            // 
            // sbAddrBitsLabel
            // 
            this.sbAddrBitsLabel.AutoSize = true;
            this.sbAddrBitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbAddrBitsLabel.Location = new System.Drawing.Point(247, 131);
            this.sbAddrBitsLabel.Name = "sbAddrBitsLabel";
            this.sbAddrBitsLabel.Size = new System.Drawing.Size(54, 26);
            this.sbAddrBitsLabel.TabIndex = 24;
            this.sbAddrBitsLabel.Text = "bits";
            this.sbAddrBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbBitLenBitsLabel
            // 
            this.sbBitLenBitsLabel.AutoSize = true;
            this.sbBitLenBitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbBitLenBitsLabel.Location = new System.Drawing.Point(247, 186);
            this.sbBitLenBitsLabel.Name = "sbBitLenBitsLabel";
            this.sbBitLenBitsLabel.Size = new System.Drawing.Size(54, 26);
            this.sbBitLenBitsLabel.TabIndex = 25;
            this.sbBitLenBitsLabel.Text = "bits";
            this.sbBitLenBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbMaskHexLabel
            // 
            this.sbMaskHexLabel.AutoSize = true;
            this.sbMaskHexLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbMaskHexLabel.Location = new System.Drawing.Point(247, 157);
            this.sbMaskHexLabel.Name = "sbMaskHexLabel";
            this.sbMaskHexLabel.Size = new System.Drawing.Size(54, 29);
            this.sbMaskHexLabel.TabIndex = 26;
            this.sbMaskHexLabel.Text = "hex";
            this.sbMaskHexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPasswdHexLabel
            // 
            this.cbPasswdHexLabel.AutoSize = true;
            this.cbPasswdHexLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPasswdHexLabel.Location = new System.Drawing.Point(247, 58);
            this.cbPasswdHexLabel.Name = "cbPasswdHexLabel";
            this.cbPasswdHexLabel.Size = new System.Drawing.Size(54, 26);
            this.cbPasswdHexLabel.TabIndex = 27;
            this.cbPasswdHexLabel.Text = "hex";
            this.cbPasswdHexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // readTagBtn
            // 
            this.readTagBtn.Location = new System.Drawing.Point(307, 160);
            this.readTagBtn.Name = "readTagBtn";
            this.readTagBtn.Size = new System.Drawing.Size(98, 23);
            this.readTagBtn.TabIndex = 28;
            this.readTagBtn.Text = "Read Tag";
            this.readTagBtn.UseVisualStyleBackColor = true;
            this.readTagBtn.Click += new System.EventHandler(this.readTagBtn_Click);
            // 
            // cbPasswd
            // 
            this.cbPasswd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPasswd.FixedSizeInBytes = 4;
            this.cbPasswd.Location = new System.Drawing.Point(62, 61);
            this.cbPasswd.MaxSizeInBytes = 4;
            this.cbPasswd.Name = "cbPasswd";
            this.cbPasswd.Size = new System.Drawing.Size(179, 20);
            this.cbPasswd.TabIndex = 29;
            this.cbPasswd.Text = "00000000";
            this.cbPasswd.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.cbPasswd.TextChanged += new System.EventHandler(this.cbPasswd_TextChanged);
            // 
            // SubFormWriteTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTLP);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SubFormWriteTag";
            this.Size = new System.Drawing.Size(946, 760);
            this.Load += new System.EventHandler(this.SubFormWriteTag_Load);
            this.baseTLP.ResumeLayout(false);
            this.baseTLP.PerformLayout();
            this.titleTLP.ResumeLayout(false);
            this.titleTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tagListCtrl.ResumeLayout(false);
            this.tagListTab.ResumeLayout(false);
            this.tagListTLP.ResumeLayout(false);
            this.tagListTLP.PerformLayout();
            this.infoTabCtrl.ResumeLayout(false);
            this.pwdInfoTab.ResumeLayout(false);
            this.epcInfoTab.ResumeLayout(false);
            this.tidInfoTab.ResumeLayout(false);
            this.userInfoTab.ResumeLayout(false);
            this.accessTabCtrl.ResumeLayout(false);
            this.accessCtrlTab.ResumeLayout(false);
            this.accessCtrlTLP.ResumeLayout(false);
            this.accessCtrlTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbBitLen)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
