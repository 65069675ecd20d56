/*
 * Builds the main window: a dark strip of tab buttons docked at the top, over a panel that holds
 * every screen, each hidden until its tab is checked. The constructor loads the texts, creates the
 * reader and hands it to NurWatcher.I, then adds the screens, the R&D one only when
 * Configuration.RD_MODE is set. Load checks the first tab, Shown connects the reader, and closing
 * stops inventory, disconnects and saves the settings. A tab switch hides the old screen before
 * showing the new one and passes each change on to screens that are ISubForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Demo
{
    // The main window: a row of tab buttons over the screens, the reader connected at start.
    public class MainForm : Form
    {
        public RfidReader hNur;

        private readonly FlowLayoutPanel tabPanel = new FlowLayoutPanel();
        private readonly Panel screenPanel = new Panel();
        private readonly List<MainTab> tabs = new List<MainTab>();
        private Control shownScreen;

        public MainForm()
        {
            Name = "MainForm";
            Text = Program.appName;
            Size = new Size(1024, 900);
            tabPanel.Dock = DockStyle.Top;
            tabPanel.Height = 92;
            tabPanel.BackColor = Color.FromArgb(64, 64, 64);
            screenPanel.Dock = DockStyle.Fill;
            // screenPanel is added before tabPanel because docking is laid out from the last added
            // control back, so tabPanel takes the top edge and screenPanel fills the rest.
            Controls.Add(screenPanel);
            Controls.Add(tabPanel);

            Lang.Load(Program.appPathName + ".xml", "EN");
            hNur = new RfidReader(this);
            NurWatcher.I.Nur = hNur;

            AddScreen("tabInfo", new CtrlInfo());
            AddScreen("tabEasy", new SubFormEasyTest(hNur));
            AddScreen("tabAdvanced", new SubFormAdvTest(hNur));
            AddScreen("tabWriteTag", new SubFormWriteTag(hNur));
            if (Configuration.RD_MODE)
                AddScreen("tabRD", new SubFormRD(hNur));
            AddScreen("tabSensors", new Sensors());
            Lang.TranslateContainer(this);

            Load += MainForm_Load;
            Shown += MainForm_Shown;
            FormClosing += MainForm_FormClosing;
        }

        private void AddScreen(string tabName, Control screen)
        {
            screen.Dock = DockStyle.Fill;
            screen.Visible = false;
            screenPanel.Controls.Add(screen);

            MainTab tab = new MainTab();
            tab.Name = tabName;
            tab.Text = tabName;
            // The tab keeps its screen in Tag, and Tab_CheckedChanged reads it back from there to
            // show it.
            tab.Tag = screen;
            tab.CheckedChanged += Tab_CheckedChanged;
            tabPanel.Controls.Add(tab);
            tabs.Add(tab);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // No screen is visible until this check raises CheckedChanged for the info tab.
            tabs[0].Checked = true;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // A failed connect is only logged, so the window stays usable without a reader.
                hNur.Connect();
            }
            catch (Exception ex)
            {
                ErrorLog.I.Write(ex.Message, true);
            }
        }

        private void Tab_CheckedChanged(object sender, EventArgs e)
        {
            MainTab tab = (MainTab)sender;
            // An event for a tab losing its check is ignored, so only the newly checked tab
            // switches screens.
            if (!tab.Checked)
                return;
            if (shownScreen != null)
            {
                shownScreen.Visible = false;
                SetVisibility(shownScreen, false);
            }
            shownScreen = (Control)tab.Tag;
            shownScreen.Visible = true;
            SetVisibility(shownScreen, true);
        }

        private static void SetVisibility(Control screen, bool show)
        {
            try
            {
                ISubForm subForm = screen as ISubForm;
                // Screens that aren't ISubForm get no call, and a throw is logged so the switch
                // still completes.
                if (subForm != null)
                    subForm.OnVisibility(show);
            }
            catch (Exception ex)
            {
                ErrorLog.I.Write(ex.Message, true);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            hNur.StopAsyncInventory();
            hNur.Disconnect();
            Properties.Settings.Default.Save();
        }
    }
}
