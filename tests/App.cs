/*
 * Drives the program as a test fixture. The first use of the main form starts Program.Main on a
 * background STA thread, then waits up to 30 seconds for the form's handle and a connected reader.
 * Every later test reuses that one form and reader, which is why test parallelization is turned
 * off. Do runs test steps on the UI thread through Invoke and rethrows any failure on the test
 * thread. The other helpers find controls, read fields, close message boxes, run one inventory
 * round and set up singulation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RFID_Demo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as a user does (Program.Main on its own UI thread, with the stand-in reader)
// and runs the tests' steps on that thread.
static class App
{
    /// <summary>
    /// A failure inside this factory, such as the 30-second wait timing out, is cached by Lazy and
    /// thrown again on every later access.
    /// </summary>
    static readonly Lazy<MainForm> form = new Lazy<MainForm>(() =>
    {
        // Main is looked up as a non-public static method and invoked with no arguments, so it
        // must take no parameters.
        Thread ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
        // Windows Forms needs a single-threaded apartment on its UI thread.
        ui.SetApartmentState(ApartmentState.STA);
        // A background thread does not keep the test process alive once the tests end.
        ui.IsBackground = true;
        ui.Start();
        Assert.True(SpinWait.SpinUntil(() => Program.mainform != null && Program.mainform.IsHandleCreated && NurWatcher.I.IsConnected, 30000));
        return Program.mainform;
    });

    public static RfidReader Nur { get { return form.Value.hNur; } }

    public static void Do(Action<MainForm> steps)
    {
        Exception failure = null;
        // Invoke blocks until the steps finish. Catching the exception inside the delegate keeps
        // it out of the UI thread's message loop.
        form.Value.Invoke((MethodInvoker)(() =>
        {
            try { steps(form.Value); }
            catch (Exception ex) { failure = ex; }
        }));
        if (failure != null)
            throw new Exception(failure.Message, failure);
    }

    // Lets the UI thread handle its messages until the condition holds.
    public static void WaitFor(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out");
            // DoEvents pumps only the calling thread's messages, so waiting on UI work makes
            // progress only when this runs on the UI thread, as it does inside Do.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    // Shows a screen as its tab button does.
    public static T Show<T>() where T : Control
    {
        T screen = Find<T>(form.Value);
        Find<MainTab>(form.Value, t => t.Tag == screen).PerformClick();
        Application.DoEvents();
        return screen;
    }

    public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            T found = c as T;
            if (found != null && (match == null || match(found)))
                return found;
            found = Find(c, match);
            if (found != null)
                return found;
        }
        return null;
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }

    // Runs steps that show message boxes; closes each one and returns their texts.
    public static List<string> Messages(Action steps)
    {
        List<string> texts = new List<string>();
        // A Windows Forms timer ticks on the thread that created it, and only while that thread
        // handles messages, which it does inside the modal loop of a shown box.
        using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            closer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot first, because closing a form changes
                // Application.OpenForms while the loop is running.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            closer.Start();
            steps();
        }
        return texts;
    }

    // A single inventory round through the program's reader; returns the EPCs seen.
    public static string[] SingleRead()
    {
        Nur.usedInventory = 0;
        // Clearing first makes the result hold only the tags seen in this round.
        Nur.tagContainer.Clear();
        Nur.StartAsyncInventory();
        WaitFor(() => !Nur.IsAsyncInventoryRunning() && Nur.tagContainer.NumberOfRounds > 0);
        return Nur.tagContainer.TagItems.Select(t => t.tag.GetEpcString()).ToArray();
    }

    // Reconnects the reader, which reloads the stand-in's tag file.
    public static void Reconnect()
    {
        Nur.Disconnect();
        Nur.Connect();
    }

    public static void Singulate(string epc)
    {
        Nur.singulation.sBank = 1;
        // In Gen2, EPC memory is bank 1 and the EPC starts at bit 32, after the CRC and PC words.
        // Each hex digit adds 4 bits to the mask, so 24 digits give 96 bits.
        Nur.singulation.sAddress = 32;
        Nur.singulation.sMask = Hex(epc);
        Nur.singulation.sMaskBitLength = epc.Length * 4;
        Nur.singulation.sUseSingulation = true;
        Nur.singulation.secured = false;
        Nur.singulation.passwd = 0;
    }

    public static byte[] Hex(string s)
    {
        // Reads two hex digits per byte; an odd last digit is dropped, and a pair that is not hex
        // throws FormatException.
        return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();
    }

    public const string Sgtin = "3074257BF7194E4000001A85", Sscc = "3174257BF4499602D2000000", Giai = "3434257BF400C0000000007B";
}
