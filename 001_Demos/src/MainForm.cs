using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Demo
{
    // The main window: a row of tab buttons over the screens, the reader connected at start.
    public class MainFormWELBETO : Form
    {
        public RfidReader hNur;

        private readonly FlowLayoutPanel tabPanel = new FlowLayoutPanel();
        private readonly Panel screenPanel = new Panel();
        private readonly List<MainTabWELBETO> tabs = new List<MainTabWELBETO>();
        private Control shownScreen;

        public MainFormWELBETO()
        {
            Name = "MainFormWELBETO";
            Text = Program.appName;
            Size = new Size(1024, 900);
            tabPanel.Dock = DockStyle.Top;
            tabPanel.Height = 92;
            tabPanel.BackColor = Color.FromArgb(64, 64, 64);
            screenPanel.Dock = DockStyle.Fill;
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

            Load += MainFormWELBETO_Load;
            Shown += MainFormWELBETO_Shown;
            FormClosing += MainFormWELBETO_FormClosing;
        }

        private void AddScreen(string tabName, Control screen)
        {
            screen.Dock = DockStyle.Fill;
            screen.Visible = false;
            screenPanel.Controls.Add(screen);

            MainTabWELBETO tab = new MainTabWELBETO();
            tab.Name = tabName;
            tab.Text = tabName;
            tab.Tag = screen;
            tab.CheckedChanged += Tab_CheckedChanged;
            tabPanel.Controls.Add(tab);
            tabs.Add(tab);
        }

        private void MainFormWELBETO_Load(object sender, EventArgs e)
        {
            tabs[0].Checked = true;
        }

        private void MainFormWELBETO_Shown(object sender, EventArgs e)
        {
            try
            {
                hNur.Connect();
            }
            catch (Exception ex)
            {
                ErrorLog.I.Write(ex.Message, true);
            }
        }

        private void Tab_CheckedChanged(object sender, EventArgs e)
        {
            MainTabWELBETO tab = (MainTabWELBETO)sender;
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
                if (subForm != null)
                    subForm.OnVisibility(show);
            }
            catch (Exception ex)
            {
                ErrorLog.I.Write(ex.Message, true);
            }
        }

        private void MainFormWELBETO_FormClosing(object sender, FormClosingEventArgs e)
        {
            hNur.StopAsyncInventory();
            hNur.Disconnect();
            Properties.Settings.Default.Save();
        }
    }
}
