/*
 * Exercises single forms against virtual meters: the digital gauge's labels, the condition
 * editor's validation, the alert window and event log when a trigger trips and clears, and the
 * meter log window's show, close and reopen. Each test registers its meters with the static
 * MeterManager and drives them with MeterTests.Feed and Reading, imported statically. In finally
 * it closes its forms, then deletes and disposes the meters, so the next test starts without them.
 * Gauges and the alert window have Unloading set before Close, as every test in these files does
 * for those forms.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonControls;
using CommonForms;
using Infragistics.Win.Misc;
using Gauges;
using Meters;
using Triggers;
using TriggersUI;
using Utils;
using WindowManager;
using Xunit;
using static MeterMonitor.Tests.MeterTests;

namespace MeterMonitor.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Unlike the Find in AppTests, Single fails when the name matches no control or more than
        /// one, so a duplicate name also fails the test.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void DigitalGaugeShowsReadingAndUnit()
        {
            UiThread.Run(() =>
            {
                // The last argument is the name that Feed compares with each frmVirtual's
                // VirtualMeter name to find this meter's window.
                var m = new Meter("Virtual", "", 0, "digital");
                MeterManager.Add(m);
                var gauge = GaugeManager.GetGauge(GaugeTypeEnum.DIGITAL);
                try
                {
                    gauge.Settings = new GaugeSettings { Meter1Key = m.Key };
                    gauge.Show();
                    // A Voltage reading of 0.0047 is expected to show as "4.70" with unit "mV AC":
                    // 0.0047 V × 1000 = 4.70 mV, to two decimals.
                    Feed(m, new[] { Reading(0.0047) }, x => 0);

                    Assert.Equal(GaugeTypeEnum.DIGITAL, gauge.Type);
                    Assert.Equal("4.70", Find<Label>(gauge, "lblValue").Text);
                    Assert.Equal("mV AC", Find<Label>(gauge, "lblText").Text);
                }
                finally
                {
                    // Unloading is set before Close, as for every gauge these tests close.
                    gauge.Unloading = true;
                    gauge.Close();
                    MeterManager.Delete(m.Key);
                    m.Dispose();
                }
            });
        }

        [Fact]
        public void EditConditionRequiresTheNumbersOfItsMode()
        {
            UiThread.Run(() =>
            {
                var m = new Meter("Virtual", "", 0, "cond");
                MeterManager.Add(m);
                var dlg = new frmEditCondition { Mode = frmEditCondition.ModeEnum.ADD };
                try
                {
                    dlg.Show();
                    Find<ComboBox>(dlg, "cboMeter").SelectedValue = m.Key;
                    // IN_RANGE compares against Min and Max, so the single-value box must be
                    // disabled. Only Min is filled at this point.
                    Find<ComboBox>(dlg, "cboMode").SelectedItem = TriggerCondition.ModeEnum.IN_RANGE;
                    Find<ValueTextBox>(dlg, "txtMin").Value = 2;
                    Assert.False(Find<ValueTextBox>(dlg, "txtValue").Enabled);

                    // With Max still missing, accept must leave the dialog open and DialogResult
                    // at None.
                    Find<Button>(dlg, "btnAccept").PerformClick();
                    Assert.True(dlg.Visible);
                    Assert.Equal(DialogResult.None, dlg.DialogResult);

                    Find<ValueTextBox>(dlg, "txtMax").Value = 5;
                    Find<Button>(dlg, "btnAccept").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                    var c = dlg.TriggerCondition;
                    // One tuple checks all six fields at once. ValueType was never chosen, so
                    // INSTANTANEOUS is the expected default, and Changed must be true after an
                    // accepted edit.
                    Assert.Equal((m.Key, TriggerCondition.ModeEnum.IN_RANGE, Enums.ValueTypeEnum.INSTANTANEOUS, 2.0, 5.0, true),
                        (c.MeterKey, c.Mode, c.ValueType, c.Min, c.Max, c.Changed));
                }
                finally
                {
                    dlg.Dispose();
                    MeterManager.Delete(m.Key);
                    m.Dispose();
                }
            });
        }

        [Fact]
        public void TripShowsAlertPanelAndLogsUntilReset()
        {
            UiThread.Run(() =>
            {
                var logged = new List<string>();
                // Collects each logged message so the trip entry can be looked for afterwards.
                Global.LogEvent log = (s, message) => logged.Add(message);
                var m = new Meter("Virtual", "", 0, "alerting");
                var trigger = new Trigger { Name = "too high", Enabled = true };
                // Trips when the instantaneous value is greater than 3. The VISUAL alert carries a
                // colour and a custom message for the panel, and the LOG alert writes to the event
                // log.
                trigger.AddCondition(new TriggerCondition { MeterKey = m.Key, ValueType = Enums.ValueTypeEnum.INSTANTANEOUS, Mode = TriggerCondition.ModeEnum.GREATER, Value = 3 });
                var popup = new TriggerAlert { Mode = TriggerAlert.ModeEnum.VISUAL, AlertColor = Color.Orange, CustomMessage = "check it" };
                trigger.AddAlert(popup);
                trigger.AddAlert(new TriggerAlert { Mode = TriggerAlert.ModeEnum.LOG });
                MeterManager.Add(m);
                // Init runs before the trigger is added and before any reading is fed.
                TriggerManager.Init();
                TriggerManager.Add(trigger);
                Global.Instance.OnLogEvent += log;
                var alerts = new frmAlerts();
                try
                {
                    alerts.Show();
                    // A reading of 5 exceeds 3, so the trigger trips and the VISUAL alert should
                    // add its tile.
                    Feed(m, new[] { Reading(5) }, x => 0);
                    // A trip of an alert already on screen keeps its one tile.
                    TriggerManager.OnTriggerTrip(null, trigger);
                    // After the extra manual trip, the panel must still hold one tile.
                    Assert.Single(Find<UltraTilePanel>(alerts, "alertPanel").Tiles);

                    // The panel is found by its control name, and it must hold the same
                    // TriggerAlert object that was added.
                    var panel = (TriggerAlertPanel)alerts.Controls.Find("TriggerAlertPanel", true).Single();
                    Assert.Same(popup, panel.TriggerAlert);
                    Assert.Equal("too high", Find<Label>(panel, "lblName").Text);
                    // The message joins the meter name, "Value" and the condition text with the
                    // threshold 3.
                    Assert.Contains("alerting Value is greater than 3", Find<Label>(panel, "lblMessage").Text);
                    Assert.Equal("check it", Find<Label>(panel, "lblCustomMessage").Text);
                    // A reading of 1 is not above 3. The snapshot taken on that reading's data
                    // event must find no alert panel, so it has been removed by then.
                    Assert.Empty(Feed(m, new[] { Reading(1) }, x => alerts.Controls.Find("TriggerAlertPanel", true))[0]);
                    Assert.Contains("too high Trigger Tripped", logged);
                }
                finally
                {
                    alerts.Unloading = true;
                    alerts.Close();
                    Global.Instance.OnLogEvent -= log;
                    TriggerManager.Delete(trigger);
                    MeterManager.Delete(m.Key);
                    m.Dispose();
                }
            });
        }

        [Fact]
        public void MeterLogShowsReadingsAndErrors()
        {
            UiThread.Run(() =>
            {
                FormManager.ShowMeterLog();
                // Last takes the most recently opened log window, in case an earlier test left one
                // open.
                var log = Application.OpenForms.OfType<frmMeterLog>().Last();
                var lines = Find<ListBox>(log, "lstLog").Items;
                var m = new Meter("Virtual", "", 0, "logged");
                // The UT61E is given a port that does not exist, so starting it is expected to log
                // an error line.
                var serial = new Meter("UT61E", "/dev/ttyNoSuchPort", 19200, "unplugged");
                MeterManager.Add(m);
                MeterManager.Add(serial);
                try
                {
                    Feed(m, new[] { Reading(0.0047) }, x => 0);
                    // WaitFor polls until the reading appears, since log lines may arrive after
                    // Feed returns.
                    Assert.True(UiThread.WaitFor(() => lines.Cast<string>().Any(l => l.EndsWith(" : logged 4.70 mV"))));
                    serial.Start();
                    // The error must be at index 0, so the newest entry is on top, stamped in
                    // yyyy-MM-dd HH:mm:ss form.
                    Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d : unplugged Error: .+", (string)lines[0]);

                    // Close only hides the log window: the same instance is visible again after
                    // ShowMeterLog and hidden by CloseAll.
                    log.Close();
                    Assert.False(log.Visible);
                    FormManager.ShowMeterLog();
                    Assert.True(log.Visible);
                    FormManager.CloseAll();
                    Assert.False(log.Visible);
                }
                finally
                {
                    // Hides rather than closes, matching what Close was seen to do above.
                    log.Hide();
                    MeterManager.Delete(m.Key);
                    MeterManager.Delete(serial.Key);
                    m.Dispose();
                    serial.Dispose();
                }
            });
        }
    }
}
