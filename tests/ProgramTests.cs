/*
 * Checks program start-up, the Info and Sensors screens and the language layer. DeviceProperty
 * reaches the DeviceInfo control's private wrapper object and asks TypeDescriptor for one of its
 * properties, so tests see the values and attributes a property grid would. The not-connected test
 * reruns the form's private Shown handler by reflection with an environment variable set, then
 * restores both the variable and the connection in finally. The translator test builds its own XML
 * file and form and does not use App.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RFID_Demo;
using TranslatorLib;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// Gives null for a name the wrapper does not have, because the PropertyDescriptorCollection
    /// string indexer returns null for unknown names.
    /// </summary>
    static PropertyDescriptor DeviceProperty(CtrlInfo info, string name)
    {
        DeviceInfo device = App.Find<DeviceInfo>(info);
        return TypeDescriptor.GetProperties(App.Get<object>(device, "wrapper"))[name];
    }

    [Fact]
    public void StartConnectsTheReaderAndShowsItsInfo()
    {
        App.Do(f =>
        {
            Assert.True(f.hNur.IsReadyToRock());
            Assert.True(NurWatcher.I.IsConnected);
            Assert.Same(f.hNur, NurWatcher.I.Nur);
            // The tab buttons live in the form's one FlowLayoutPanel, and Single fails if there
            // are more. R&&D is the stored Text, which WinForms shows as a single literal
            // ampersand.
            Assert.Equal(new[] { "Info", "Easy Inventory", "Advanced Inventory", "Tag Memory", "R&&D", "Sensors" },
                f.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Select(t => t.Text));

            CtrlInfo info = App.Show<CtrlInfo>();
            Assert.Equal("Connected to NUR-05WL2", App.Get<TabPage>(info, "pictureTab").Text);
            Assert.Equal("NUR-05WL2, S/N: STANDIN-0001, FW: 5.10-A", App.Get<Label>(info, "imageText").Text);
            PropertyDescriptor name = DeviceProperty(info, "name");
            // The same wrapper instance is passed to GetValue, because a PropertyDescriptor reads
            // from whatever component it is given.
            Assert.Equal("NUR-05WL2", name.GetValue(App.Get<object>(App.Find<DeviceInfo>(info), "wrapper")));
            Assert.True(name.IsReadOnly);
            Assert.False(DeviceProperty(info, "EthernetIP").IsBrowsable);
        });
    }

    [Fact]
    public void WithoutAReaderStartLogsTheFailureAndInfoSaysNotConnected()
    {
        App.Do(f =>
        {
            CtrlInfo info = App.Show<CtrlInfo>();
            f.hNur.Disconnect();
            // With this variable set to none, the rerun connect finds no reader, which the logged
            // text and the Not connected tab confirm.
            Environment.SetEnvironmentVariable("NURAPI_STANDIN", "none");
            try
            {
                // MainForm_Shown is private, so it is found with NonPublic and Instance and
                // invoked with the form as its sender.
                typeof(MainForm).GetMethod("MainForm_Shown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { f, EventArgs.Empty });
                // Only the last line is checked, because earlier runs may have written to the same
                // log file.
                Assert.EndsWith("No reader attached", File.ReadAllLines(ErrorLog.I.FileName).Last());
                Assert.Equal("Not connected", App.Get<TabPage>(info, "pictureTab").Text);
                Assert.Equal("No reader is connected. Connect a reader to see its name, serials and versions.", App.Get<Label>(info, "warningText").Text);
                Assert.False(NurWatcher.I.IsConnected);
            }
            finally
            {
                // Setting null removes the variable from the process, and Connect restores the
                // reader for the tests that follow.
                Environment.SetEnvironmentVariable("NURAPI_STANDIN", null);
                f.hNur.Connect();
            }
        });
    }

    [Fact]
    public void SensorsListsTheReadersSensorsAndGpios()
    {
        App.Do(f =>
        {
            Sensors sensors = App.Show<Sensors>();
            // Sensors come before GPIOs. Cast<string> throws if any item is not a string.
            Assert.Equal(new[] { "Sensor 0", "Sensor 1", "GPIO 0", "GPIO 1", "GPIO 2", "GPIO 3" },
                App.Get<CheckedListBox>(sensors, "checkedListBox1").Items.Cast<string>());
        });
    }

    [Fact]
    public void LanguageTextsComeFromTheLanguageFileAndRefresh()
    {
        App.Do(f =>
        {
            SubFormEasyTest easy = App.Show<SubFormEasyTest>();
            Label title = App.Get<Label>(easy, "title");
            // The title is overwritten so that RefreshLanguage is seen to reload the text from the
            // language file.
            title.Text = "changed";
            Lang.RefreshLanguage();
            Assert.Equal("Easy Inventory", title.Text);
            Assert.Equal("Start", Lang.Text("SubFormEasyTest", "easyStart"));
            // An unknown key returns the NOTR marker instead of throwing.
            Assert.Equal("NOTR", Lang.Text("SubFormEasyTest", "noSuchText"));
        });
    }

    [Fact]
    public void TranslatorFallsBackToTheDefaultLanguageAndHidesEmptyTexts()
    {
        string file = Path.GetTempFileName();
        // The file has two languages with EN as the default. Control a has only an EN text, and b
        // has an empty FI text.
        File.WriteAllText(file, "<L><Languages><Language name='EN'>English</Language><Language name='FI'>Suomi</Language>" +
            "<DefaultLanguage name='EN'/></Languages><Translation><Container name='panel'>" +
            "<Control name='a'><Text lang='EN'>A</Text></Control><Control name='b'><Text lang='FI'></Text></Control>" +
            "</Container></Translation></L>");
        Translator tr = new Translator();
        tr.Load(file);
        Panel panel = new Panel { Name = "panel" };
        Label a = new Label { Name = "a" }, b = new Label { Name = "b" };
        panel.Controls.AddRange(new Control[] { a, b });
        using (Form host = new Form())
        {
            host.Controls.Add(panel);
            // Visible reads false for any control whose form is not shown, so the form is shown
            // before Visible is checked.
            host.Show();
            // Translating to FI: a has no FI entry and falls back to the default EN text A, while
            // b's empty FI entry hides b instead of blanking it.
            tr.TranslateContainer(panel, "FI");

            Assert.Equal("A", a.Text);
            Assert.True(a.Visible);
            Assert.False(b.Visible);
        }
        File.WriteAllText(file, "<L/>");
        // Assert.Throws matches the exact type, so Load must throw Exception itself, not a
        // subclass, for a file with nothing in it.
        Assert.Throws<Exception>(() => tr.Load(file));
    }
}
