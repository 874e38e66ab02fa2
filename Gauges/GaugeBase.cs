/*
 * Concrete gauge whose members all do nothing: the display, reload and reset hooks are empty and
 * Type reports the default GaugeTypeEnum value, so Gauge can be created directly with no display
 * of its own.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGauge;
using CommonControls;

namespace Gauges
{
    public class GaugeBase : Gauge
    {
        public override GaugeTypeEnum Type
        {
            get { return default(GaugeTypeEnum); }
        }

        public override void ResetMin()
        {
        }

        public override void ResetMax()
        {
        }

        protected override void GaugeValue(string DisplayValue)
        {
        }

        protected override void GaugeText(string Text)
        {
        }

        protected override void ReloadSettings()
        {
        }

        protected override void Reset()
        {
        }
    }
}
