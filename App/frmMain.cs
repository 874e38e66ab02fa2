/*
 * The main window sets up the window and trigger managers when it loads, keeps one alerts window,
 * and sends menu commands to the meter, trigger, window and gauge managers. Settings are saved as
 * a single XML document under a Settings root, with Meters, Triggers and Windows sections. Closing
 * checks the meter and trigger change flags and may save the settings or cancel the close. The
 * Meters and Triggers menus are rebuilt each time they drop down, and each item's Tag holds the
 * meter or trigger that the item acts on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Gauges;
using Meters;
using Triggers;
using TriggersUI;
using Utils;
using WindowManager;

namespace MeterMonitor
{
    /// <summary>
    /// The main window: the MDI parent of every other window, its menu, and the settings file.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Created once in Load and kept for the life of the window, so the Alerts menu shows this
        /// same instance again instead of creating a new one.
        /// </summary>
        private frmAlerts _alerts;

        /// <summary>
        /// A settings file to open when the window loads, or null.
        /// </summary>
        public string SettingsFile { get; set; }

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The MDI parent is set on Global before the managers are initialised and before any
            // child window is created.
            Global.Instance.MDIParent = this;
            FormManager.Init();
            TriggerManager.Init();
            _alerts = new frmAlerts();
            // Made a child before Show, so it does not open as a window of its own first.
            _alerts.MdiParent = this;
            _alerts.Show();
            // The path comes from the first command-line argument; a null or empty path opens
            // nothing.
            if (!string.IsNullOrEmpty(SettingsFile))
                OpenSettings(SettingsFile);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only meter and trigger changes lead to a prompt; window layout is not checked, so
            // moving windows alone closes without asking.
            if (MeterManager.Changed || TriggerManager.Changed)
            {
                switch (MessageBox.Show("Save the changed settings?", "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        // Cancelling the file dialog cancels the close as well.
                        if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                        SaveSettings(saveFileDialog1.FileName);
                        break;
                    // Cancel keeps the window open. No falls through and closes without saving.
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                }
            }
            // This point is reached after saving on Yes, on No, or when nothing had changed.
            MeterManager.Enabled = false;
            FormManager.CloseAll();
        }

        #region Settings File

        /// <summary>
        /// Reads meters, triggers and windows in that order: virtual meter windows and gauges are
        /// matched to the meters by key.
        /// </summary>
        internal void OpenSettings(string path)
        {
            XmlDocument doc = new XmlDocument();
            // The file is loaded before anything is closed, so a file that cannot be read or is
            // not valid XML throws here while the current meters, triggers and windows are still
            // in place.
            doc.Load(path);
            // Open gauges are bound to the meters that the file replaces, so they close first.
            FormManager.CloseAll();
            MeterManager.Load(doc.DocumentElement.SelectSingleNode("Meters"));
            // Meters loaded while reading is on start too.
            if (MeterManager.Enabled)
                MeterManager.Enabled = true;
            // The trigger loader returns its messages as text, and any non-empty text is written
            // to the application log.
            string messages = TriggerManager.Load(doc.DocumentElement.SelectSingleNode("Triggers"));
            if (!string.IsNullOrEmpty(messages))
                Global.Instance.AddLog(messages);
            FormManager.Load(doc.DocumentElement.SelectSingleNode("Windows"));
        }

        /// <summary>
        /// Writes meters, triggers and windows under one root and marks the settings as saved.
        /// </summary>
        internal void SaveSettings(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);
            // ImportNode makes a deep copy that belongs to this document, because XmlDocument
            // refuses to append a node created by another document.
            root.AppendChild(doc.ImportNode(MeterManager.Save(), true));
            root.AppendChild(doc.ImportNode(TriggerManager.Save(), true));
            root.AppendChild(doc.ImportNode(FormManager.Save(), true));
            doc.Save(path);
            // The change flags are cleared only after doc.Save succeeds, so if the write throws
            // the settings still count as unsaved.
            MeterManager.Changed = false;
            TriggerManager.ResetChanged();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                OpenSettings(openFileDialog1.FileName);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                SaveSettings(saveFileDialog1.FileName);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Meters

        private void metersToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            deleteMeterToolStripMenuItem.DropDownItems.Clear();
            // The submenu is rebuilt from the current meter list each time it opens, so deleted
            // meters never linger in it.
            foreach (Meter m in MeterManager.List())
                deleteMeterToolStripMenuItem.DropDownItems.Add(m.ToString(), null, deleteMeter_Click).Tag = m;
            // With no meters, the Delete entry is disabled instead of showing an empty submenu.
            deleteMeterToolStripMenuItem.Enabled = deleteMeterToolStripMenuItem.DropDownItems.Count > 0;
            readMetersToolStripMenuItem.Checked = MeterManager.Enabled;
        }

        private void addMeterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmAddMeter dlg = new frmAddMeter())
            {
                // The new meter is started only when reading is on; when reading is off, it is
                // left as the dialog created it.
                if (dlg.ShowDialog(this) == DialogResult.OK && MeterManager.Enabled)
                    dlg.Meter.Start();
            }
        }

        private void deleteMeter_Click(object sender, EventArgs e)
        {
            Meter m = (Meter)((ToolStripItem)sender).Tag;
            MeterManager.Delete(m.Key);
            // Delete leaves the meter to its caller; disposing it closes a virtual meter's window.
            m.Dispose();
        }

        private void readMetersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles reading on or off and keeps the menu check mark in step.
            MeterManager.Enabled = !MeterManager.Enabled;
            readMetersToolStripMenuItem.Checked = MeterManager.Enabled;
        }

        #endregion

        #region Gauges

        /// <summary>
        /// Shows a new gauge of the type and then its options, which need at least one meter.
        /// </summary>
        private void ShowGauge(GaugeTypeEnum type)
        {
            // Gauge options need a meter to choose from, so the gauge is not created at all when
            // the list is empty.
            if (MeterManager.List().Count() == 0)
            {
                MessageBox.Show("There are no Meters defined. Please add a meter first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The gauge is made a child before it is shown, and its options open afterwards. Gauge
            // settings change only on OK, so cancelling leaves the gauge open with its default
            // settings.
            Gauge g = GaugeManager.GetGauge(type);
            g.MdiParent = this;
            g.Show();
            g.ShowOptions();
        }

        private void analogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGauge(GaugeTypeEnum.ANALOG);
        }

        private void digitalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGauge(GaugeTypeEnum.DIGITAL);
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGauge(GaugeTypeEnum.GRAPH);
        }

        #endregion

        #region Triggers

        private void triggersToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            editTriggerToolStripMenuItem.DropDownItems.Clear();
            deleteTriggerToolStripMenuItem.DropDownItems.Clear();
            // The edit and delete submenus are filled from the same list, so their items carry the
            // same trigger objects.
            foreach (Trigger t in TriggerManager.Triggers)
            {
                editTriggerToolStripMenuItem.DropDownItems.Add(t.ToString(), null, editTrigger_Click).Tag = t;
                deleteTriggerToolStripMenuItem.DropDownItems.Add(t.ToString(), null, deleteTrigger_Click).Tag = t;
            }
            editTriggerToolStripMenuItem.Enabled = TriggerManager.Triggers.Length > 0;
            deleteTriggerToolStripMenuItem.Enabled = TriggerManager.Triggers.Length > 0;
        }

        private void addTriggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmEditTrigger dlg = new frmEditTrigger { Mode = frmEditTrigger.ModeEnum.ADD })
            {
                // A trigger is added only when the dialog returns OK; cancelling discards it.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    TriggerManager.Add(dlg.Trigger);
            }
        }

        private void editTrigger_Click(object sender, EventArgs e)
        {
            // The dialog edits the trigger in place, which marks it changed.
            using (frmEditTrigger dlg = new frmEditTrigger { Mode = frmEditTrigger.ModeEnum.EDIT, Trigger = (Trigger)((ToolStripItem)sender).Tag })
            {
                dlg.ShowDialog(this);
            }
        }

        private void deleteTrigger_Click(object sender, EventArgs e)
        {
            // The trigger is removed at once, without asking for confirmation.
            TriggerManager.Delete((Trigger)((ToolStripItem)sender).Tag);
        }

        #endregion

        #region Window

        private void alertsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show brings back a hidden window but does not restore a minimized one, so the state
            // is reset before the window is activated.
            _alerts.Show();
            if (_alerts.WindowState == FormWindowState.Minimized)
                _alerts.WindowState = FormWindowState.Normal;
            _alerts.Activate();
        }

        private void meterLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The meter log hides rather than closes when the user closes it, so the same window
            // can be shown again with its earlier lines.
            FormManager.ShowMeterLog();
        }

        private void applicationLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowAppLog();
        }

        #endregion
    }
}
