/*
 * Tests the Reader model table, the Meter statistics computed from fed virtual readings, the
 * frmVirtual controls, and MeterManager's start, stop and delete. Reading builds an action that
 * sets one sample on the Virtual device. Feed applies those actions in turn from the meter's data
 * event, collecting one snapshot per event, then removes its handler and stops the meter. Feed
 * relies on an open frmVirtual whose VirtualMeter has the meter's name, which the tests expect a
 * "Virtual" Meter to have opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataReader;
using Meters;
using Xunit;

namespace MeterMonitor.Tests
{
    public class MeterTests
    {
        [Fact]
        public void ReaderMatchesModels()
        {
            // Models are listed in this order, and GetModelInfo matches names case-sensitively.
            // "61E", which is not a listed name, still yields an ES51922 reader, while "Fluke"
            // throws ApplicationException.
            Assert.Equal(new[] { "UT61C", "UT61E", "Virtual" }, Reader.SupportedModels.Select(m => m.Model));
            Assert.True(Reader.GetModelInfo("UT61E").IsSerialPort);
            Assert.Null(Reader.GetModelInfo("ut61e"));
            Assert.IsType<ES51922>(Reader.GetMeter("61E", "/dev/null", 19200));
            Assert.Throws<ApplicationException>(() => Reader.GetMeter("Fluke", "", 0));
        }

        /// <summary>
        /// Starts a virtual meter as the program makes it and feeds it the given readings one by one,
        /// each set from the data event of the one before, so every reading is taken exactly once.
        /// Returns what the snapshot function saw after each reading.
        /// </summary>
        internal static List<T> Feed<T>(Meter m, IList<Action<Virtual>> steps, Func<Meter, T> snapshot)
        {
            var seen = new List<T>();
            // Last picks the newest window with this meter's name if several are open.
            var vm = Application.OpenForms.OfType<frmVirtual>().Last(f => f.VirtualMeter.Name == m.Name).VirtualMeter;
            // The first step is applied before the handler is attached and the meter started, so
            // the first data event already carries it.
            steps[0](vm);
            Meter.DataEvent handler = s =>
            {
                seen.Add(snapshot(m));
                // After the add, seen.Count is the index of the next step. With 3 steps, events 1
                // and 2 apply steps 1 and 2, and event 3 applies none.
                if (seen.Count < steps.Count) steps[seen.Count](vm);
            };
            m.OnDataEvent += handler;
            m.Start();
            try
            {
                // The wait allows 1 s per reading plus 3 s, so 4 readings get 7000 ms.
                Assert.True(UiThread.WaitFor(() => seen.Count >= steps.Count, steps.Count * 1000 + 3000));
            }
            finally
            {
                // Runs in finally so a timeout still detaches the handler and stops the meter.
                m.OnDataEvent -= handler;
                m.Stop();
            }
            return seen;
        }

        internal static Action<Virtual> Reading(double value, bool hold = false, ModeEnum mode = ModeEnum.Voltage, LevelEnum level = LevelEnum.Normal)
        {
            return vm => { vm.Value = value; vm.IsHold = hold; vm.Mode = mode; vm.Level = level; };
        }

        [Fact]
        public void StatisticsFollowTheReadings()
        {
            UiThread.Run(() =>
            {
                using (var m = new Meter("Virtual", "", 0, "stats"))
                {
                    // Smoothing over 2 samples makes Smoothed the mean of the last two values:
                    // after 4 then 6 it is 5.
                    m.SmoothSamples = 2;
                    var seen = Feed(m, new[] { Reading(2), Reading(4), Reading(9, hold: true), Reading(6) },
                        x => new { x.Value, x.Min, x.Max, x.Average, x.Delta, x.Smoothed, Text = x.GetFormattedValue(x.Value) });

                    // The held reading of 9 is not taken, so the value stays 4. The minimum is 2,
                    // the maximum is 6 and the average is expected to be 4.
                    Assert.Equal(new double[] { 2, 4, 4, 6 }, seen.Select(s => s.Value));
                    Assert.Equal(new double[] { -2, -2, -2 }, seen.Skip(1).Select(s => s.Delta));
                    Assert.Equal(2, seen[3].Min);
                    Assert.Equal(6, seen[3].Max);
                    Assert.Equal(4, seen[3].Average, 9);
                    Assert.Equal(5, seen[3].Smoothed, 9);
                    Assert.Equal("6.00 V", seen[3].Text);
                }
            });
        }

        [Fact]
        public void ModeChangeClearsAndOverloadIsIgnored()
        {
            UiThread.Run(() =>
            {
                using (var m = new Meter("Virtual", "", 0, "modes"))
                {
                    // The OL reading leaves the value and maximum at 5 but shows "Overload".
                    // Switching to Current restarts the maximum and average at 0.003, shown as
                    // "3.00 mA".
                    var seen = Feed(m, new[] { Reading(5), Reading(100, level: LevelEnum.OL), Reading(0.003, mode: ModeEnum.Current) },
                        x => new { x.Value, x.Max, x.Average, Text = x.GetFormattedValue(x.Value) });

                    Assert.Equal(5, seen[1].Value);
                    Assert.Equal(5, seen[1].Max);
                    Assert.Equal("Overload", seen[1].Text);
                    Assert.Equal(0.003, seen[2].Max);
                    Assert.Equal(0.003, seen[2].Average, 9);
                    Assert.Equal("3.00 mA", seen[2].Text);
                }
            });
        }
            [Fact]
        public void VirtualWindowSetsModeRangeAndSliderOrRandomValues()
        {
            UiThread.Run(() =>
            {
                using (var m = new Meter("Virtual", "", 0, "window"))
                {
                    var frm = Application.OpenForms.OfType<frmVirtual>().Last(f => f.VirtualMeter.Name == "window");
                    Control Find(string name) => frm.Controls.Find(name, true)[0];
                    ((CommonControls.ValueTextBox)Find("txtMin")).Value = 10;
                    ((CommonControls.ValueTextBox)Find("txtMax")).Value = 20;
                    // Range 10 to 20 with TrackValue 25: the expected 12.5 matches 10 + 25/100 ×
                    // (20 − 10).
                    frm.TrackValue = 25;
                    ((ComboBox)Find("cboMode")).SelectedItem = ModeEnum.Frequency;
                    ((ComboBox)Find("cboOption")).SelectedItem = FreqModeEnum.Frequency;

                    // One no-op step only reads what the window's slider, mode and option produce.
                    var seen = Feed(m, new Action<Virtual>[] { vm => { } }, x => x.Value);
                    Assert.Equal(12.5, seen[0], 9);
                    Assert.Equal(ModeEnum.Frequency, m.Mode);
                    Assert.Equal(FreqModeEnum.Frequency, m.FreqMode);
                    // The window's label may update after the data event, so WaitFor polls it.
                    Assert.True(UiThread.WaitFor(() => Find("lblValue").Text == "12.50 Hz"));

                    ((CheckBox)Find("chkRandomize")).Checked = true;
                    // With Randomize checked, three readings must fall within 10 to 20 and not all
                    // be equal.
                    seen = Feed(m, new Action<Virtual>[] { vm => { }, vm => { }, vm => { } }, x => x.Value);
                    Assert.All(seen, v => Assert.InRange(v, 10, 20));
                    Assert.True(seen.Distinct().Count() > 1);
                }
            });
        }

        [Fact]
        public void ManagerStartsStopsAndDeletesMeters()
        {
            UiThread.Run(() =>
            {
                var a = new Meter("Virtual", "", 0, "a");
                var b = new Meter("Virtual", "", 0, "b");
                MeterManager.Add(a);
                MeterManager.Add(b);
                try
                {
                    // Adding meters marks the manager changed, and adding the same meter again
                    // throws.
                    Assert.True(MeterManager.Changed);
                    Assert.Throws<ApplicationException>(() => MeterManager.Add(a));
                    // Enabling the manager starts every registered meter. Delete stops the meter
                    // it removes, and disabling stops the rest.
                    MeterManager.Enabled = true;
                    Assert.True(a.IsRunning && b.IsRunning);
                    MeterManager.Delete(a.Key);
                    Assert.False(a.IsRunning);
                    Assert.Null(MeterManager.Get(a.Key));
                    MeterManager.Enabled = false;
                    Assert.False(b.IsRunning);
                }
                finally
                {
                    MeterManager.Enabled = false;
                    // b is deleted only if still registered, so cleanup after an earlier failure
                    // does not touch a missing key.
                    if (MeterManager.Get(b.Key) != null) MeterManager.Delete(b.Key);
                    a.Dispose();
                    b.Dispose();
                }
            });
        }
    }
}
