/*
 * Exercises the R&D screen's continuous carrier panel and its reflected power meter, both driven
 * through their controls and checked against f.hNur.
 */
using System;
using System.Windows.Forms;
using RFID_Demo;
using Xunit;

public class RandDTests
{
    [Fact]
    public void ContinuousCarrierStartsAndStopsOnTheChosenChannel()
    {
        App.Do(f =>
        {
            SubFormRD rd = App.Show<SubFormRD>();
            NurPanelTest panel = App.Get<NurPanelTest>(rd, "testPanel");
            NurComboBox region = App.Get<NurComboBox>(panel, "regionCombo");
            try
            {
                // Region index 1 is the one whose channel table the expected frequency comes from;
                // finally puts it back to 0.
                region.SelectedIndex = 1;
                App.Get<ComboBox>(panel, "continousCarrierCombo").SelectedIndex = 0;
                // The up-down is one-based: the value 3 becomes channel 2 on the module, as
                // asserted after Start.
                App.Get<NumericUpDown>(panel, "channelUD").Value = 3;
                // Building the expected text with the same decimal division and string
                // concatenation keeps the decimal separator in step with the current culture;
                // 903750 / 1000 is 903.75.
                Assert.Equal("Frequency: " + 903750m / 1000 + " MHz", App.Get<Label>(panel, "testFreqTXT").Text);
                Assert.Equal("Link Frequency: 256 kHz", App.Get<Label>(panel, "testLinkFreqTXT").Text);

                Button start = App.Get<Button>(panel, "continousCarrierBtn");
                start.PerformClick();
                Assert.True(f.hNur.ContCarrierOn);
                Assert.Equal(2, f.hNur.ContCarrierChannel);
                Assert.Equal("Stop", start.Text);
                start.PerformClick();
                Assert.False(f.hNur.ContCarrierOn);
            }
            finally
            {
                region.SelectedIndex = 0;
            }
        });
    }

    [Fact]
    public void ReflectedPowerFollowsTheTxLevel()
    {
        App.Do(f =>
        {
            NurReflectedPower power = App.Get<NurReflectedPower>(App.Show<SubFormRD>(), "nurReflectedPower");
            Func<int, double> measure = level =>
            {
                f.hNur.TxLevel = level;
                power.Measure();
                string text = power.Controls[0].Text;
                // Strips a 17-character prefix and a 4-character suffix; length minus 21 is the
                // length of the number in between.
                return double.Parse(text.Substring(17, text.Length - 21));
            };
            // Raising the tx level from 0 to 10 should lower the reading by 10, compared after
            // rounding to one decimal place.
            Assert.Equal(10, measure(0) - measure(10), 1);
            f.hNur.TxLevel = 0;
        });
    }
}
