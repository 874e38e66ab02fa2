/*
 * Drives the main window end to end: it adds a virtual meter through the add-meter dialog, sets up
 * an analog gauge and a trigger through their dialogs, saves the settings to a temporary file, and
 * checks that a second main window reads back the meter, trigger, gauge options and virtual-meter
 * setup. Each dialog opens modally from a menu click that does not return until the dialog closes,
 * so WhenShown queues the dialog's actions on a timer before the click. Meters and triggers live
 * in the static MeterManager and TriggerManager, so the finally block empties them and resets
 * their change flags before closing the windows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonControls;
using DataReader;
using Gauges;
using Meters;
using Triggers;
using TriggersUI;
using Utils;
using Xunit;

namespace MeterMonitor.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Acts on the first visible dialog of type T once the modal loop that shows it runs, then
        /// closes it if it is still open.
        /// </summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            // The timer polls every 50 ms on the UI thread. A modal dialog runs its own message
            // loop, so ticks keep firing while it is open, and a later tick finds it once it is
            // visible.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form of type T that exists but is not yet shown
                // is skipped and polling goes on.
                var dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                // Disposing the timer before acting stops further ticks, so each WhenShown call
                // acts on one dialog once.
                timer.Dispose();
                act(dlg);
                // A dialog that refused its input would block the test for good.
                if (dlg.Visible) dlg.Close();
            };
            timer.Start();
        }

        /// <summary>
        /// Searches all descendants by name and takes the first match. An unknown name throws
        /// IndexOutOfRangeException, which fails the test at once.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SettingsSavedInTheMainWindowComeBackInAFreshOne()
        {
            // GetTempFileName creates an empty file and returns its path. The finally block
            // deletes it.
            string path = Path.GetTempFileName();
            UiThread.Run(() =>
            {
                var main = new frmMain();
                frmMain main2 = null;
                try
                {
                    main.Show();
                    // The result is recorded inside the timer callback and asserted only after the
                    // menu click returns.
                    bool keptOpenWithoutName = false;
                    WhenShown<frmAddMeter>(dlg =>
                    {
                        var model = Find<ComboBox>(dlg, "cboModel");
                        // FindStringExact gives -1 when no item reads exactly "Virtual", which
                        // would leave no model selected.
                        model.SelectedIndex = model.FindStringExact("Virtual");
                        Find<Button>(dlg, "btnAccept").PerformClick();
                        // The first accept has a model but no name. The dialog must stay visible
                        // and MeterManager must still be empty before the name "V1" is typed and
                        // accept is clicked again.
                        keptOpenWithoutName = dlg.Visible && MeterManager.List().Length == 0;
                        Find<TextBox>(dlg, "txtName").Text = "V1";
                        Find<Button>(dlg, "btnAccept").PerformClick();
                    });
                    // Shows the add-meter dialog modally and returns only after the callback
                    // queued above has accepted or closed it.
                    main.addMeterToolStripMenuItem.PerformClick();
                    Assert.True(keptOpenWithoutName);
                    Meter meter = MeterManager.List().Single();
                    // Accepting a virtual meter must have opened exactly one frmVirtual child.
                    // Single throws on zero or several.
                    var vm = main.MdiChildren.OfType<frmVirtual>().Single();
                    vm.VirtualMeter.Mode = ModeEnum.Current;
                    vm.VirtualMeter.VoltageType = VoltageTypeEnum.DC;
                    vm.VirtualMeter.Min = 1;
                    vm.VirtualMeter.Max = 5;
                    // Current, DC and the range 1 to 5 are set on the VirtualMeter itself, then
                    // UpdateControls is called. These are the values the reloaded window must show
                    // at the end.
                    vm.UpdateControls();

                    WhenShown<frmGaugeOptions>(dlg =>
                    {
                        // Seven major ticks and a maximum of 4 come back as MajorTick and MaxValue
                        // on the reloaded gauge.
                        Find<NumericUpDown>(dlg, "numMajorTicks").Value = 7;
                        Find<ValueTextBox>(dlg, "txtMax").Value = 4;
                        Find<Button>(dlg, "btnAccept").PerformClick();
                    });
                    main.analogToolStripMenuItem.PerformClick();

                    WhenShown<frmEditTrigger>(dlg =>
                    {
                        // The condition and alert are added straight to the dialog's Trigger, not
                        // through their own editors. Only the name is typed into the form.
                        dlg.Trigger.AddCondition(new TriggerCondition { MeterKey = meter.Key, Mode = TriggerCondition.ModeEnum.GREATER, Value = 3 });
                        dlg.Trigger.AddAlert(new TriggerAlert { Mode = TriggerAlert.ModeEnum.LOG });
                        Find<TextBox>(dlg, "txtName").Text = "T1";
                        Find<Button>(dlg, "btnAccept").PerformClick();
                    });
                    main.addTriggerToolStripMenuItem.PerformClick();

                    // Both managers must report unsaved changes before the save and none after
                    // SaveSettings writes the file.
                    Assert.True(MeterManager.Changed && TriggerManager.Changed);
                    main.SaveSettings(path);
                    Assert.False(MeterManager.Changed || TriggerManager.Changed);
                    main.Close();

                    // SettingsFile is set before Show. MeterManager is read right after Show, so
                    // the file must already be loaded by then.
                    main2 = new frmMain { SettingsFile = path };
                    main2.Show();
                    Meter loaded = MeterManager.List().Single();
                    // NotSame shows the meter was rebuilt from the file, while its key, name and
                    // model must match the first one.
                    Assert.NotSame(meter, loaded);
                    Assert.Equal(new[] { meter.Key, "V1", "Virtual" }, new[] { loaded.Key, loaded.Name, loaded.Model });
                    var trigger = TriggerManager.Triggers.Single();
                    Assert.Equal("T1", trigger.Name);
                    Assert.Equal(meter.Key, trigger.Conditions.Single().MeterKey);
                    Assert.Equal(TriggerAlert.ModeEnum.LOG, trigger.Alerts.Single().Mode);
                    var gauge = main2.MdiChildren.OfType<Gauge>().Single();
                    Assert.Equal(GaugeTypeEnum.ANALOG, gauge.Type);
                    Assert.Equal(meter.Key, gauge.Settings.Meter1Key);
                    Assert.Equal(7, gauge.Settings.MajorTick);
                    Assert.Equal(4, gauge.Settings.MaxValue);
                    var vm2 = main2.MdiChildren.OfType<frmVirtual>().Single();
                    Assert.Equal(ModeEnum.Current, vm2.VirtualMeter.Mode);
                    Assert.Equal(VoltageTypeEnum.DC, vm2.VirtualMeter.VoltageType);
                    Assert.Equal(new[] { 1.0, 5.0 }, new[] { vm2.VirtualMeter.Min, vm2.VirtualMeter.Max });
                    // Loading a file must not count as a change.
                    Assert.False(MeterManager.Changed || TriggerManager.Changed);

                    // The gauge of a deleted meter is saved with its key; the file still opens, the
                    // gauge unbound and the trigger as saved.
                    MeterManager.Delete(loaded.Key);
                    loaded.Dispose();
                    // Saving and reopening the same path after the delete: the gauge's Settings
                    // keep the saved key, while its live Meter1Key is empty because no meter has
                    // that key.
                    main2.SaveSettings(path);
                    main2.OpenSettings(path);
                    Assert.Empty(MeterManager.List());
                    var unbound = main2.MdiChildren.OfType<Gauge>().Single();
                    Assert.Equal(new[] { meter.Key, "" }, new[] { unbound.Settings.Meter1Key, unbound.Meter1Key });
                    Assert.Equal(meter.Key, TriggerManager.Triggers.Single().Conditions.Single().MeterKey);
                }
                finally
                {
                    // Nothing left changed, so closing asks nothing.
                    MeterManager.Clear();
                    TriggerManager.Clear();
                    MeterManager.Changed = false;
                    TriggerManager.ResetChanged();
                    // The first window was already closed in the normal path. Closing it again
                    // here covers a failure before that point.
                    main.Close();
                    main2?.Close();
                    // Global.Instance keeps the MDI parent beyond this test, so it is reset to
                    // null.
                    Global.Instance.MDIParent = null;
                    File.Delete(path);
                }
            });
        }
    }
}
