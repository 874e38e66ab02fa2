/*
 * Drives a radial gauge from incoming text readings: each parsable reading moves the value needle,
 * and a running minimum and maximum are shown on two marker needles. With auto-range on, the axis
 * snaps to a fixed ladder of ranges that only grows until the multiplier drops or the gauge is
 * reset. Otherwise the axis and ticks come from the user settings applied in ReloadSettings. Reset
 * clears the remembered state so the next reading rebuilds the scale and the min/max from scratch.
 */
using System;
using System.Windows.Forms;
using Utils.Gauges;
using Infragistics.UltraGauge.Resources;
using Utils;

namespace Gauges
{
    public partial class frmAnalogGauge : GaugeBase
    {
        /// <summary>
        /// Running extremes of the readings; null means no reading since the last reset, and
        /// UpdateMinMax fills both on the first value.
        /// </summary>
        private double? _minVal;
        private double? _maxVal;
        /// <summary>
        /// Last raw reading text, compared so a repeated reading skips the redraw.
        /// </summary>
        private string _lastDisplayValue;
        /// <summary>
        /// Axis half-span chosen at the last rescale; zero until the first auto-ranged reading.
        /// </summary>
        private double _lastRange;
        /// <summary>
        /// Multiplier seen on the previous auto-ranged reading; zero forces a rescale and a min/max
        /// reset on the next one.
        /// </summary>
        private double _lastMultiplier;

        /// <summary>
        /// Ascending ladder of axis spans that GetNextRange picks from; the order matters because
        /// it returns the first entry that fits.
        /// </summary>
        private double[] Ranges = new [] {10.0, 20, 50, 100, 200, 500, 1000};

        public frmAnalogGauge()
        {
            InitializeComponent();
        }

        public override GaugeTypeEnum Type
        {
	        get { return GaugeTypeEnum.ANALOG; }
        }

        public override void ResetMin()
        {

        }

        public override void ResetMax()
        {
            
        }

        protected override void GaugeValue(string DisplayValue)
        {
	        double DisplayValNum;
            bool MinMaxChanged;

            // Text that does not parse as a double is ignored entirely, leaving every field and
            // needle as it was.
            if (double.TryParse(DisplayValue, out DisplayValNum))
            {
                MinMaxChanged = UpdateMinMax(DisplayValNum);

                // The min/max is still tracked for a repeated reading, but the needles are only
                // moved when the text changes.
                if (_lastDisplayValue != DisplayValue)
                {
                    if (Settings.AutoRange)
                    {
                        var multiplier = Utils.Common.GetMultiplier(Value.Value);
                        var minMaxMultiplier = 2.0;
                        string displayFormat = "";
                        // For example, a reading of -37 gives a range of 50.
                        var range = GetNextRange(DisplayValNum);

                        //if the multiplier changed, then reset the min/max
                        if (_lastMultiplier == 0 || multiplier < _lastMultiplier)
                        {
                            _minVal = null;
                            _maxVal = null;
                            MinMaxChanged = UpdateMinMax(DisplayValNum);
                        }

                        // The axis is rebuilt on the first reading, on a unit change, or when the
                        // reading outgrows the current range; a smaller reading never shrinks it.
                        if (_lastMultiplier == 0 || multiplier < _lastMultiplier || _lastRange < range)
                        {
                            double maxRange;
                            double minRange;

                            // Both extremes are non-null here because UpdateMinMax has already run
                            // for this reading.
                            if (_minVal < 0 && _maxVal <= 0)
                            {
                                minRange = -range;
                                maxRange = 0;
                                minMaxMultiplier = 2;
                            }
                            else if (_minVal >= 0 && _maxVal >= 0)
                            {
                                minRange = 0;
                                maxRange = range;
                                minMaxMultiplier = 2;
                            }
                            else
                            {
                                // Readings on both sides of zero give a symmetric axis, so the
                                // span is twice the range.
                                maxRange = range; minRange = -maxRange; //the center of the gauge is 0 - it gives a better look
                                minMaxMultiplier = 1;
                            }

                            SetMinGaugeValue(minRange);
                            SetMaxGaugeValue(maxRange);
                            SetGaugePrecision(range / 100.0);
                            // The tick interval is always one two-hundredth of the axis span:
                            // range 50 gives 0.25 on a one-sided 0..50 axis and 0.5 on a -50..50
                            // axis.
                            SetTickValue(range / (100 * minMaxMultiplier), null, null);

                            if (range <= 10)
                                displayFormat = "<DATA_VALUE:0.0>";
                            else
                                displayFormat = "<DATA_VALUE:0>";

                            _lastRange = range;
                        }

                        // When no rescale happened displayFormat stays empty, and SetValue then
                        // keeps the current label format.
                        _lastMultiplier = multiplier;

                        SetValue(DisplayValNum, displayFormat,
                                 MinMaxChanged ? _minVal.Value : (double?) null,
                                 MinMaxChanged ? _maxVal.Value : (double?) null);

                    }
                    else if(Value != null)
                    {
                        // With auto-range off the needle takes the base class Value rather than
                        // the parsed text, and nothing moves while Value is null.
                        SetValue(Value.Value, null,
                            //if min max has changed then update the gauge
                                 MinMaxChanged ? _minVal.Value : (double?)null,
                                 MinMaxChanged ? _maxVal.Value : (double?)null);
                    }
                }

                _lastDisplayValue = DisplayValue;
                // Stored even for repeated readings, so it always holds the latest parsed value.
                _meterValue = DisplayValNum;
            }
        }

        protected override void GaugeText(string Text)
        {
            // Both annotations get the same text; they are the two box labels added to the gauge
            // in InitializeComponent.
            var annT1 = ((BoxAnnotation)this.ug1.Annotations[0]);
            var annT2 = ((BoxAnnotation)this.ug1.Annotations[1]);

            annT1.Label.FormatString = Text;
            annT2.Label.FormatString = Text;
        }

        protected override void ReloadSettings()
        {
            if (!Settings.AutoRange)
            {
                SetTickValue(Settings.TickFrequency, Settings.MajorTick, Settings.MinorTick);
                // A missing limit falls back to 0 on that end of the axis.
                SetMinGaugeValue(Settings.MinValue == null ? 0 : Settings.MinValue.Value.GetMultiplierValue());
                SetMaxGaugeValue(Settings.MaxValue == null ? 0 : Settings.MaxValue.Value.GetMultiplierValue());
            }

            //get an appearance reference to the gauge and scale, min and max needles
            var gauge1 = ((RadialGauge)this.ug1.Gauges[0]);
            // Markers 1 and 2 are the min and max needles; marker 0, the value needle, is always
            // shown.
            var scale1 = (RadialGaugeScale)gauge1.Scales[0];
            ((GaugeMarker)scale1.Markers[1]).Visible = Settings.ShowMin;
            ((GaugeMarker)scale1.Markers[2]).Visible = Settings.ShowMax;
        }

        protected override void Reset()
        {
            _minVal = null;
            _maxVal = null;
            // An empty string cannot match a parsable reading, so the next reading is never
            // skipped as a repeat.
            _lastDisplayValue = "";
            // With the multiplier and range at zero, the next auto-ranged reading rebuilds the
            // axis and the extremes; the needles themselves only move on that reading.
            _lastMultiplier = 0;
            _lastRange = 0;

            _lastM1Value = null;
            _lastM2Value = null;
        }

        /// <summary>
        /// Returns the smallest ladder entry at least as large as the magnitude: 37 gives 50, 10
        /// gives 10, and anything above 1000 is capped at 1000.
        /// </summary>
        private double GetNextRange(double value)
        {
            var v = Math.Abs(value);

            for(var i=0; i < Ranges.Length; i++)
                if (v <= Ranges[i])
                    return Ranges[i];

            return Ranges[Ranges.Length-1];
        }

        #region Event Handlers

        private void btnOptions_Click(object sender, EventArgs e)
        {
            ShowOptions();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true when either extreme changed, which tells SetValue whether to move the min
        /// and max needles.
        /// </summary>
        private bool UpdateMinMax(double val)
        {
            var res = false;

            if (_maxVal == null || val > _maxVal)
            {
                _maxVal = val;
                res = true;
            }

            if (_minVal == null || val < _minVal)
            {
                _minVal = val;
                res = true;
            }

            return res;
        }

        //meter is made up of scales - where a scale has axes
        //each marker refers to a different needle - where the marker is an axis offset
        private void SetValue(double value, string FormatString, double? Min = null, double? Max = null)
        {
            //get an appearance reference to the gauge and scale, min and max needles
            var gauge1 = ((RadialGauge)this.ug1.Gauges[0]);
            var scale1 = (RadialGaugeScale)gauge1.Scales[0];
            ((GaugeMarker)scale1.Markers[0]).Value = value;

            // A null or empty format leaves the axis labels as they are.
            if (!String.IsNullOrEmpty(FormatString))
                scale1.Labels.FormatString = FormatString;

            // Null min or max leaves that needle where it is.
            if (Min.HasValue)
                ((GaugeMarker)scale1.Markers[1]).Value = Min.Value;

            if (Max.HasValue)
                ((GaugeMarker)scale1.Markers[2]).Value = Max.Value;
        }

        private void SetGaugePrecision(double Precision)
        {
            //get an appearance reference to the gauge and scale
            var gauge1 = ((RadialGauge)this.ug1.Gauges[0]);
            var scale1 = (RadialGaugeScale)gauge1.Scales[0];
            ((GaugeMarker)scale1.Markers[0]).Precision = Precision;
        }

        private void SetMaxGaugeValue(double value)
        {
            //get an appearance reference to the gauge and scale
            var gauge1 = ((RadialGauge)this.ug1.Gauges[0]);
            var scale1 = (RadialGaugeScale)gauge1.Scales[0];
            scale1.Axes[0].SetEndValue(value);
        }

        private void SetMinGaugeValue(double value)
        {
            //get an appearance reference to the gauge and scale
            var gauge1 = ((RadialGauge)this.ug1.Gauges[0]);
            var scale1 = (RadialGaugeScale)gauge1.Scales[0];
            scale1.Axes[0].SetStartValue(value);
        }

        /// <summary>
        /// Any null argument leaves that setting untouched; auto-range passes only the interval,
        /// while manual settings may set all three.
        /// </summary>
        private void SetTickValue(double? TickInterval, double? MajorTickPct, double? MinorTickPct)
        {
            //get an appearance reference to the gauge and scale
            var gauge1 = ((RadialGauge)this.ug1.Gauges[0]);
            var scale1 = (RadialGaugeScale)gauge1.Scales[0];

            if (TickInterval.HasValue)
                scale1.Axes[0].SetTickmarkInterval(TickInterval.Value);

            if (MajorTickPct.HasValue)
                scale1.MajorTickmarks.Frequency = MajorTickPct.Value;

            if (MinorTickPct.HasValue)
                scale1.MinorTickmarks.Frequency = MinorTickPct.Value;
        }

        private void frmAnalogGauge_FormClosing(object sender, FormClosingEventArgs e)
        {
            Gauge_FormClosing(sender, e);
        }

        #endregion

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }
    }
}
