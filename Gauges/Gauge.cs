/*
 * Base form for a gauge window that follows up to two meters, looked up by key. It shows either
 * the first meter's reading alone or the two readings combined by add, subtract, multiply or
 * divide. Assigning Settings binds the form to the meters named there, and their data events feed
 * UpdateGauge. UpdateGauge fills a missing side from the last reading seen and passes the display
 * string and unit text to the subclass through GaugeValue and GaugeText. A meter start event calls
 * the subclass Reset, ShowOptions edits Settings in a dialog, and Reload reapplies them, retitles
 * the form and lets the subclass refresh.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGauge;
using Utils;

namespace Gauges
{
    public abstract class Gauge : Form
    {
        public abstract GaugeTypeEnum Type { get; }
        public abstract void ResetMin();
        public abstract void ResetMax();

        protected Meters.Meter _meter1 = null;
        protected Meters.Meter _meter2 = null;
        /// <summary>
        /// Last non-null readings passed to UpdateGauge for each side, used to fill in the side
        /// that a data event did not carry.
        /// </summary>
        protected double? _lastM1Value = null;
        protected double? _lastM2Value = null;
        /// <summary>
        /// Last computed value, exposed through Value; a NO DATA result leaves it unchanged, and
        /// only a division by zero sets it back to null.
        /// </summary>
        protected double? _meterValue = null;

        public GaugeSettings Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                // Keys are compared first so the meter setters, which drop and re-add event
                // handlers, run only on a change. A key that failed to resolve earlier reads back
                // as empty, so it differs and the lookup is tried again.
                _settings = value;
                //set meter keys (binds to the meters' events)
                if (_settings.Meter1Key != Meter1Key) {
                    Meter1Key = _settings.Meter1Key;
                }

                if (_settings.Meter2Key != Meter2Key) {
                    Meter2Key = _settings.Meter2Key;
                }
            }
        }

        public double? Value
        {
            get { return _meterValue; }
        }

        //when unloading, closing the form does not prompt the user
        private bool _unloading = false;
        public bool Unloading
        {
            get { return _unloading; }
            set { _unloading = value; }
        }

        protected abstract void GaugeValue(string DisplayValue);

        protected abstract void GaugeText(string Text);
        #region ***** Private Variables *****

        protected GaugeSettings _settings = new GaugeSettings();

        #endregion

        #region ***** Constructors *****

        public Gauge()
        {
            _settings = new GaugeSettings();
        }

        #endregion

        #region ***** Public Methods *****

        public void ShowOptions()
        {
            frmGaugeOptions fgo = new frmGaugeOptions();
            fgo.Settings = _settings;
            // Graph gauges are treated as digital here too when the dialog is set up.
            fgo.IsDigital = (Type == GaugeTypeEnum.DIGITAL || Type == GaugeTypeEnum.GRAPH);
            if (fgo.ShowDialog() == DialogResult.OK) {
                // Assigning through the property rebinds the meters if the dialog changed their
                // keys; Reload then retitles and refreshes.
                Settings = fgo.Settings;
                Reload();
            }
        }

        public void Reload()
        {
            // Self-assignment runs the Settings setter again and retries lookups for keys that did
            // not resolve before. It must come before GetText, which reads the bound meters'
            // names.
            Settings = Settings;
            this.Text = GetText();
            ReloadSettings();
        }

        protected abstract void ReloadSettings();
        #endregion
        #region ***** Internal Properties *****
        /// <summary>
        /// Name of the bound first meter, or empty when none. Setting the key already bound does
        /// nothing. Any other value unhooks the old meter's data, start and stop handlers, looks
        /// the key up in MeterManager and hooks the result, so handlers are never attached twice;
        /// the field stays null if the lookup yields nothing.
        /// </summary>
        internal string Meter1Key
        {
            get
            {
                return _meter1 == null ? string.Empty : _meter1.Key;
            }
            set
            {
                //unbind from the prior meter, if any
                if (_meter1 != null) {
                    if (_meter1.Key == value) {
                        return;
                    }
                    _meter1.OnDataEvent -= _meter1_OnDataEvent;
                    _meter1.OnStartEvent -= Meter_OnStartEvent;
                    _meter1.OnStopEvent -= Meter_OnStopEvent;
                    _meter1 = null;
                }
                //set the meter and bind to its events
                _meter1 = Meters.MeterManager.Get(value);
                if (_meter1 != null) {
                    _meter1.OnDataEvent += _meter1_OnDataEvent;
                    _meter1.OnStartEvent += Meter_OnStartEvent;
                    _meter1.OnStopEvent += Meter_OnStopEvent;
                }
            }
        }

        /// <summary>
        /// Same binding rules as Meter1Key, except that data events go to _meter2_OnDataEvent.
        /// </summary>
        internal string Meter2Key
        {
            get
            {
                return _meter2 == null ? string.Empty : _meter2.Key;
            }
            set
            {
                //unbind from the prior meter, if any
                if (_meter2 != null) {
                    if (_meter2.Key == value) {
                        return;
                    }
                    _meter2.OnDataEvent -= _meter2_OnDataEvent;
                    _meter2.OnStartEvent -= Meter_OnStartEvent;
                    _meter2.OnStopEvent -= Meter_OnStopEvent;
                    _meter2 = null;
                }
                //set the meter and bind to its events
                _meter2 = Meters.MeterManager.Get(value);
                if (_meter2 != null) {
                    _meter2.OnDataEvent += _meter2_OnDataEvent;
                    _meter2.OnStartEvent += Meter_OnStartEvent;
                    _meter2.OnStopEvent += Meter_OnStopEvent;
                }
            }
        }
        #endregion

        #region ***** Protected Methods *****

        /// <summary>
        /// Picks the reading named by Meter1ValueType from the sending meter and passes it as the
        /// first-side value with the second side null, so UpdateGauge reuses the last second-side
        /// reading. Senders that are not meters and unlisted value types are ignored.
        /// </summary>
        protected void _meter1_OnDataEvent(object sender)
        {
            Meters.Meter m = sender as Meters.Meter;
            if (m == null) {
                return;
            }
            switch (_settings.Meter1ValueType) {
                case Enums.ValueTypeEnum.DELTA:
                    UpdateGauge(m.Delta, null);
                    break;
                case Enums.ValueTypeEnum.MIN:
                    UpdateGauge(m.Min, null);
                    break;
                case Enums.ValueTypeEnum.SMOOTHED:
                    UpdateGauge(m.Smoothed, null);
                    break;
                case Enums.ValueTypeEnum.AVERAGE:
                    UpdateGauge(m.Average, null);
                    break;
                case Enums.ValueTypeEnum.INSTANTANEOUS:
                    UpdateGauge(m.Value, null);
                    break;
                case Enums.ValueTypeEnum.MAX:
                    UpdateGauge(m.Max, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirror of _meter1_OnDataEvent driven by Meter2ValueType; the reading goes in as the
        /// second-side value.
        /// </summary>
        protected void _meter2_OnDataEvent(object sender)
        {
            Meters.Meter m = sender as Meters.Meter;
            if (m == null) {
                return;
            }
            switch (_settings.Meter2ValueType) {
                case Enums.ValueTypeEnum.DELTA:
                    UpdateGauge(null, m.Delta);
                    break;
                case Enums.ValueTypeEnum.MIN:
                    UpdateGauge(null, m.Min);
                    break;
                case Enums.ValueTypeEnum.SMOOTHED:
                    UpdateGauge(null, m.Smoothed);
                    break;
                case Enums.ValueTypeEnum.AVERAGE:
                    UpdateGauge(null, m.Average);
                    break;
                case Enums.ValueTypeEnum.INSTANTANEOUS:
                    UpdateGauge(null, m.Value);
                    break;
                case Enums.ValueTypeEnum.MAX:
                    UpdateGauge(null, m.Max);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region ***** Private Methods *****

        /// <summary>
        /// Both meters share this handler, so either meter starting resets the gauge.
        /// </summary>
        private void Meter_OnStartEvent(object sender, EventArgs eventArgs)
        {
            Reset();
        }

        private void Meter_OnStopEvent(object sender, EventArgs eventArgs)
        {
        }

        protected abstract void Reset();

        /// <summary>
        /// Each side falls back to its last stored reading when the caller passes null. Example
        /// with CombineMeters and SUBTRACT: a first-meter event carrying 10 while the last second
        /// reading is 4 gives 6. That result uses the configured symbol, or the first meter's mode
        /// symbol when the configured one is blank. Only the arguments, not the filled-in values,
        /// are stored afterwards, so a side is remembered only once a real reading for it arrives.
        /// </summary>
        protected void UpdateGauge(double? M1Value, double? M2Value)
        {
            double? dM1Value = M1Value ?? _lastM1Value;
            double? dM2Value = M2Value ?? _lastM2Value;
            if (_settings.CombineMeters) {
                // Combining needs a reading from both sides, so until each meter has reported once
                // the gauge shows NO DATA.
                if (!dM1Value.HasValue || !dM2Value.HasValue) {
                    GaugeValue("NO DATA");
                    GaugeText("N/A");
                }
                else {
                    string symbol = _settings.Symbol;
                    switch (_settings.CombineFunction) {
                        case FunctionEnum.ADD:
                            _meterValue = (double)dM1Value + (double)dM2Value;
                            if (String.IsNullOrWhiteSpace(symbol)) {
                                symbol = Common.GetModeSymbol(_meter1 == null ? "" : _meter1.Mode.ToString(), "");
                            }
                            GaugeValue(Common.FormatValueOnly((double)dM1Value + (double)dM2Value, "{0:0.00##}"));
                            GaugeText(Common.FormatUnit((double)dM1Value + (double)dM2Value, symbol));
                            break;
                        case FunctionEnum.SUBTRACT:
                            _meterValue = (double)dM1Value - (double)dM2Value;
                            if (String.IsNullOrWhiteSpace(symbol)) {
                                symbol = Common.GetModeSymbol(_meter1 == null ? "" : _meter1.Mode.ToString(), "");
                            }
                            GaugeValue(Common.FormatValueOnly((double)dM1Value - (double)dM2Value, "{0:0.00##}"));
                            GaugeText(Common.FormatUnit((double)dM1Value - (double)dM2Value, symbol));
                            break;
                        case FunctionEnum.DIVIDE:
                            // The text is cleared first so that a division by zero leaves no stale
                            // unit text; for example, 5 ÷ 0 shows DIV ZERO and sets Value to null.
                            GaugeText("");
                            if ((double)dM2Value == 0) {
                                _meterValue = null;
                                GaugeValue("DIV ZERO");
                            }
                            else {
                                _meterValue = (double)dM1Value / (double)dM2Value;
                                GaugeValue(Common.FormatValueOnly((double)dM1Value / (double)dM2Value, "{0:0.00##}"));
                                GaugeText(Common.FormatUnit((double)dM1Value / (double)dM2Value, symbol));
                            }
                            break;
                        // Unlike ADD and SUBTRACT, DIVIDE and MULTIPLY use the configured symbol
                        // as it is, with no fallback to the meter's mode symbol.
                        case FunctionEnum.MULTIPLY:
                            _meterValue = (double)dM1Value * (double)dM2Value;
                            GaugeValue(Common.FormatValueOnly((double)dM1Value * (double)dM2Value, "{0:0.00##}"));
                            GaugeText(Common.FormatUnit((double)dM1Value * (double)dM2Value, symbol));
                            break;

                        default:
                            break;
                    }
                }
            }
            else {
                // Without combining, only the first meter is shown, and its unit text is built
                // from that meter's mode, frequency mode and option string.
                if (!dM1Value.HasValue) {
                    GaugeValue("NO DATA");
                    GaugeText("N/A");
                }
                else {
                    _meterValue = (double)dM1Value;
                    GaugeValue(Common.FormatValueOnly((double)dM1Value, "{0:0.00##}"));
                    GaugeText(Common.FormatUnit((double)dM1Value, Common.GetModeSymbol(_meter1.Mode.ToString(), _meter1.FreqMode.ToString()), _meter1.OptionString));
                }
            }
            if (M1Value.HasValue) _lastM1Value = M1Value;
            if (M2Value.HasValue) _lastM2Value = M2Value;
        }

        protected void Gauge_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user asks for confirmation, and not while Unloading is
            // set; answering No cancels the close.
            if (e.CloseReason == CloseReason.UserClosing && !Unloading) {
                if (MessageBox.Show("Are you sure you want to close this gauge?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                    e.Cancel = true;
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Gauge
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "Gauge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Gauge_FormClosing);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds the window title from the bound meters. Example: a DIGITAL gauge with meter A
        /// reading INSTANTANEOUS and meter B reading MAX under DIVIDE gives "DIGITAL A
        /// INSTANTANEOUS ÷ B MAX". With no first meter, only the operator and the second part
        /// remain, and an unlisted function joins the two parts with no separator.
        /// </summary>
        private string GetText()
        {
            string ret = "";
            if (_meter1 != null) {
                ret += string.Format("{0} {1} {2}", Type.ToString(), _meter1.Name, Settings.Meter1ValueType);
            }
            if (_meter2 != null) {
                switch (Settings.CombineFunction) {
                    case FunctionEnum.DIVIDE:
                        ret += " ÷ ";
                        break;
                    case FunctionEnum.SUBTRACT:
                        ret += " - ";
                        break;
                    case FunctionEnum.ADD:
                        ret += " + ";
                        break;
                    case FunctionEnum.MULTIPLY:
                        ret += " × ";
                        break;
                    default:
                        break;
                }
                ret += string.Format("{0} {1}", _meter2.Name, Settings.Meter2ValueType);
            }
            return ret;
        }

        #endregion
    }
}
