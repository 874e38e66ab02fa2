/*
 * Checks TriggerCondition and TriggerManager against meters fed through Feed and Reading, which
 * are imported statically from MeterTests. Feed's result is compared with one value per reading,
 * taken by the selector passed to it. Tests that build forms or touch the static managers run on
 * UiThread, and each test that adds a meter or trigger removes it in finally because those
 * managers outlive the test. The concurrency test instead sends lines through a StandIn to a UT61E
 * meter while it edits triggers on the test thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Meters;
using Triggers;
using Utils;
using Xunit;
using static MeterMonitor.Tests.MeterTests;

namespace MeterMonitor.Tests
{
    public class TriggerTests
    {
        /// <summary>
        /// Every condition built here watches the meter's instantaneous value through its Key.
        /// Thresholds left out default to 0, and DeltaMode defaults to VALUE.
        /// </summary>
        private static TriggerCondition Condition(Meter m, TriggerCondition.ModeEnum mode, double value = 0, double min = 0, double max = 0,
            TriggerCondition.DeltaModeEnum delta = TriggerCondition.DeltaModeEnum.VALUE)
        {
            return new TriggerCondition { MeterKey = m.Key, ValueType = Enums.ValueTypeEnum.INSTANTANEOUS, Mode = mode, Value = value, Min = min, Max = max, DeltaMode = delta };
        }

        [Fact]
        public void TriggerTripsAndResetsOnlyWhileEnabled()
        {
            UiThread.Run(() =>
            {
                var events = new List<string>();
                // The recorded text is the trimmed trigger message, which includes the meter name,
                // hence 'trig Value is greater than 3' below.
                TriggerManager.TriggerTrip trip = (s, t) => events.Add("trip " + t.TriggerMessage.Trim());
                TriggerManager.TriggerReset reset = (s, t) => events.Add("reset");
                var m = new Meter("Virtual", "", 0, "trig");
                var trigger = new Trigger { Name = "hot", Enabled = true };
                trigger.AddCondition(Condition(m, TriggerCondition.ModeEnum.GREATER, 3));
                MeterManager.Add(m);
                TriggerManager.Init();
                TriggerManager.Add(trigger);
                // The handlers are attached last and detached in finally; since the events are
                // static, they would otherwise stay subscribed after the test.
                TriggerManager.OnTriggerTrip += trip;
                TriggerManager.OnTriggerReset += reset;
                try
                {
                    // Readings 1, 5, 2 against GREATER 3: 1 gives a reset, 5 trips, and 2 resets
                    // again. The selector takes the newest event after each reading.
                    var seen = Feed(m, new[] { Reading(1), Reading(5), Reading(2) }, x => events.LastOrDefault());
                    Assert.Equal(new[] { "reset", "trip trig Value is greater than 3", "reset" }, seen);

                    // Once the trigger is disabled, readings above 3 raise neither trip nor reset;
                    // only the event list is checked, and the selector's result is ignored.
                    trigger.Enabled = false;
                    events.Clear();
                    Feed(m, new[] { Reading(5), Reading(6) }, x => 0);
                    Assert.Empty(events);
                }
                finally
                {
                    TriggerManager.OnTriggerTrip -= trip;
                    TriggerManager.OnTriggerReset -= reset;
                    TriggerManager.Delete(trigger);
                    MeterManager.Delete(m.Key);
                    m.Dispose();
                }
            });
        }

        [Fact]
        public void ConditionsCompareWithThePreviousReading()
        {
            UiThread.Run(() =>
            {
                using (var m = new Meter("Virtual", "", 0, "rules"))
                {
                    // Each result string has one character per condition, in this order: RISING,
                    // FALLING, DELTA 2, percent DELTA 2, IN_RANGE 2–5, OUT_RANGE 2–5.
                    var conditions = new[]
                    {
                        Condition(m, TriggerCondition.ModeEnum.RISING),
                        Condition(m, TriggerCondition.ModeEnum.FALLING),
                        Condition(m, TriggerCondition.ModeEnum.DELTA, 2),
                        Condition(m, TriggerCondition.ModeEnum.DELTA, 2, delta: TriggerCondition.DeltaModeEnum.PERCENT),
                        Condition(m, TriggerCondition.ModeEnum.IN_RANGE, min: 2, max: 5),
                        Condition(m, TriggerCondition.ModeEnum.OUT_RANGE, min: 2, max: 5),
                    };
                    var seen = Feed(m, new[] { Reading(2), Reading(5), Reading(1) },
                        x => string.Concat(conditions.Select(c => c.IsTriggered(x).Value ? "1" : "0")));

                    // At 2, only RISING and IN_RANGE hold, so the lower bound counts as in range.
                    // At 5, the change of 3 trips both DELTA conditions and 5 is still in range.
                    // At 1, FALLING, DELTA and OUT_RANGE hold, but percent DELTA does not.
                    Assert.Equal(new[] { "100010", "101110", "011001" }, seen);
                    // IsTriggered gives a nullable result, null for a null input, which is why the
                    // selector above reads .Value.
                    Assert.Null(conditions[0].IsTriggered(null));
                }
            });
        }
        [Fact]
        public void TriggersAndConditionsChangeWhileReadingsArrive()
        {
            using (var line = new StandIn())
            {
                // A real UT61E meter on a StandIn, so readings arrive through the serial line
                // while triggers change on this thread. Each 1.2345 reading meets the twenty LESS
                // 3 conditions.
                var m = new Meter("UT61E", line.Port, 19200, "busy");
                var errors = new ConcurrentQueue<string>();
                var readings = 0;
                m.OnErrorEvent += (s, message) => errors.Enqueue(message);
                // Interlocked, because the data event is raised away from the test thread.
                m.OnDataEvent += s => Interlocked.Increment(ref readings);
                var trigger = new Trigger { Name = "edited", Enabled = true };
                for (var i = 0; i < 20; i++)
                    trigger.AddCondition(Condition(m, TriggerCondition.ModeEnum.LESS, 3));
                MeterManager.Add(m);
                TriggerManager.Init();
                TriggerManager.Add(trigger);
                m.Start();
                try
                {
                    var sender = Task.Run(() => { for (var i = 0; i < 200; i++) line.Send("012345;00080"); });
                    var end = DateTime.Now.AddSeconds(30);
                    // Edits go on until 200 readings are counted, an error is reported or 30 s
                    // pass. Each pass adds and deletes a trigger and a condition, so the lists
                    // change between readings.
                    while (readings < 200 && errors.IsEmpty && DateTime.Now < end)
                    {
                        var other = new Trigger { Enabled = true };
                        var condition = Condition(m, TriggerCondition.ModeEnum.GREATER, 1);
                        TriggerManager.Add(other);
                        trigger.AddCondition(condition);
                        TriggerManager.Delete(other);
                        trigger.DeleteCondition(condition);
                    }
                    sender.Wait();
                    // Any error the meter raised while its triggers and conditions were being
                    // changed fails the test.
                    Assert.Empty(errors);
                }
                finally
                {
                    m.Stop();
                    TriggerManager.Delete(trigger);
                    MeterManager.Delete(m.Key);
                    m.Dispose();
                }
            }
        }

        [Fact]
        public void EditAlertWritesTheChosenMode()
        {
            UiThread.Run(() =>
            {
                using (var dlg = new TriggersUI.frmEditAlert { Mode = TriggersUI.frmEditAlert.ModeEnum.ADD })
                {
                    dlg.Show();
                    // Searches nested controls and takes the first match; an unknown name fails
                    // with an index error.
                    System.Windows.Forms.Control Find(string name) => dlg.Controls.Find(name, true)[0];
                    ((System.Windows.Forms.ComboBox)Find("cboNotifyType")).SelectedItem = TriggerAlert.ModeEnum.AUDIO_VISUAL;
                    ((System.Windows.Forms.ComboBox)Find("cboSoundFiles")).SelectedItem = "alert.wav";
                    ((System.Windows.Forms.CheckBox)Find("chkLoop")).Checked = true;
                    Find("txtCustomMessage").Text = "too hot";
                    Assert.True(Find("chkLoop").Visible);
                    ((System.Windows.Forms.Button)Find("btnAccept")).PerformClick();

                    // btnAccept builds TriggerAlert from the controls. AlertColor was never set
                    // here, so the expected Red is the dialog's own value.
                    var alert = dlg.TriggerAlert;
                    Assert.Equal(TriggerAlert.ModeEnum.AUDIO_VISUAL, alert.Mode);
                    Assert.Equal("alert.wav", alert.SoundFile);
                    Assert.True(alert.Loop);
                    Assert.Equal("too hot", alert.CustomMessage);
                    // Compared by ARGB, because Color equality also compares whether a color is a
                    // named one.
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), alert.AlertColor.ToArgb());
                }
            });
        }
    }
}
