/*
 * Binds a Virtual meter to editing controls and shows its readings. Load subscribes to the meter's
 * updates and fills the mode list. Picking a mode rebinds the option list, whose selection is
 * written back to the meter's FreqMode or VoltageType. Changing Min, Max or the random flag reruns
 * the track-bar handler, which maps the 0–100 position linearly onto [Min, Max]. Readings may
 * arrive off the UI thread, so the label update is marshalled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonControls;
using Utils;

namespace DataReader
{
    internal partial class frmVirtual : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load dereferences it to subscribe.
        /// </summary>
        public Virtual VirtualMeter { get; set; }
        /// <summary>
        /// While false, a user close only minimizes the form; set it to true to let the form really
        /// close.
        /// </summary>
        public bool Unloading { get; set; }

        public frmVirtual()
        {
            InitializeComponent();
        }

        private void frmVirtual_Load(object sender, EventArgs e)
        {
            VirtualMeter.OnUpdateReceived += VirtualMeter_OnUpdateReceived;

            List<ModeEnum> modes = Enum.GetValues(typeof(ModeEnum)).OfType<ModeEnum>().ToList();
            // Drops the first enum member so it cannot be chosen as a mode.
            modes.RemoveAt(0);
            cboMode.DataSource = modes;
            cboMode.SelectedIndex = 0;
        }

        private void VirtualMeter_OnUpdateReceived(object sender)
        {
            // The value is scaled by a multiplier for display, and the unit prefix is looked up
            // from that multiplier's reciprocal.
            var mult = Common.GetMultiplier(VirtualMeter.Value);
            var val = VirtualMeter.Value * mult;
            var unit = Common.GetMultiplierUnit(1 / mult);

            // The format shows two to four decimals with grouping, so 1234.5 becomes "1,234.50".
            var valueStr = String.Format("{0:#,##0.00##} {1}{2}", val, unit, Common.GetModeSymbol(VirtualMeter.Mode.ToString(), ""));

            //Thread Trouble
            SetValue(valueStr);
        }

        private void SetValue(string value)
        {
            // Invoke reruns this same method on the label's UI thread with the same text.
            if (lblValue.InvokeRequired)
                lblValue.Invoke(new Action<string>(SetValue), value);
            else
                lblValue.Text = value;
        }

        private void frmVirtual_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closes for any other reason, such as application shutdown, are not cancelled.
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing && !Unloading)
            {
                e.Cancel = true;
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
        }


        private void txtMax_OnValueChanged(object sender)
        {
            // An empty box falls back to 1 for Max (and 0 for Min); Value is then recomputed for
            // the new range.
            VirtualMeter.Max = txtMax.Value.HasValue ? txtMax.Value.Value : 1;
            trackValue_ValueChanged(sender, EventArgs.Empty);
        }

        private void txtMin_OnValueChanged(object sender)
        {
            VirtualMeter.Min = txtMin.Value.HasValue ? txtMin.Value.Value : 0;
            trackValue_ValueChanged(sender, EventArgs.Empty);
        }

        private void cboMode_ValueChanged(object sender, EventArgs e)
        {
            // Mode is stored before the option list is rebound, so any selection change raised by
            // the rebind is cast using the new mode.
            VirtualMeter.Mode = (ModeEnum) cboMode.SelectedItem;

            switch (VirtualMeter.Mode)
            {
                case ModeEnum.Frequency:
                    cboOption.DataSource = Enum.GetValues(typeof(FreqModeEnum));
                    cboOption.Enabled = true;
                    break;

                case ModeEnum.Voltage:
                case ModeEnum.Current:
                    cboOption.DataSource = Enum.GetValues(typeof(VoltageTypeEnum));
                    cboOption.Enabled = true;
                    break;

                case ModeEnum.Resistance:
                case ModeEnum.Diode:
                default:
                    // With no list, the meter's stored FreqMode and VoltageType are left
                    // unchanged.
                    cboOption.DataSource = null;
                    cboOption.Enabled = false;
                    break;
            }
        }
        private void chkRandomize_CheckedChanged(object sender, EventArgs e)
        {
            VirtualMeter.IsRandom = chkRandomize.Checked;
            // Unchecking the box reapplies the track position to Value.
            trackValue_ValueChanged(sender, e);
        }

        private void trackValue_ValueChanged(object sender, EventArgs e)
        {
            if (chkRandomize.Checked)
                return;

            // Track 25 with Min 0 and Max 10 gives perc 0.25 and Value 2.5; if Max is below Min,
            // delta is negative and the direction flips.
            var perc = (double) trackValue.Value / 100;
            var delta = VirtualMeter.Max - VirtualMeter.Min;
            VirtualMeter.Value = VirtualMeter.Min + perc * delta;
        }

        public void UpdateControls()
        {
            chkRandomize.Checked = VirtualMeter.IsRandom;
            txtMax.Value = VirtualMeter.Max;
            txtMin.Value = VirtualMeter.Min;

            // The mode is set before the option, because a mode change rebinds the option list and
            // resets its selection, and the meter's option with it: the option is kept first.
            var freqMode = VirtualMeter.FreqMode;
            var voltageType = VirtualMeter.VoltageType;
            cboMode.SelectedItem = VirtualMeter.Mode;

            // Other modes have no option to restore.
            switch (VirtualMeter.Mode)
            {
                case ModeEnum.Frequency:
                    cboOption.SelectedItem = freqMode;
                    break;

                case ModeEnum.Voltage:
                case ModeEnum.Current:
                    cboOption.SelectedItem = voltageType;
                    break;
            }

        }

        public int TrackValue
        {
            get
            {
                return trackValue.Value;
            }
            set
            {
                trackValue.Value = value;
            }
        }

        /// <summary>
        /// Shows each enum item by its description; if that fails, the default text stays.
        /// </summary>
        private void cboOption_Format(object sender, System.Windows.Forms.ListControlConvertEventArgs e)
        {
            try
            {
                e.Value = ((Enum) e.ListItem).GetEnumDescription();
            }
            catch (Exception)
            {
            }
        }

        private void cboOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Other modes store nothing, since their option list is empty and disabled.
            switch (VirtualMeter.Mode)
            {
                case ModeEnum.Frequency:
                    VirtualMeter.FreqMode = (FreqModeEnum) cboOption.SelectedItem;
                    break;

                case ModeEnum.Voltage:
                case ModeEnum.Current:
                    VirtualMeter.VoltageType = (VoltageTypeEnum) cboOption.SelectedItem;
                    break;
            }
        }
    }
}
