using System;
using System.Windows.Forms;

namespace Gauges
{
    /// <summary>
    /// Shows the gauge value as large text with its unit beneath it.
    /// </summary>
    public partial class frmDigitalGauge : GaugeBase
    {
        public frmDigitalGauge()
        {
            InitializeComponent();
        }

        public override GaugeTypeEnum Type
        {
            get { return GaugeTypeEnum.DIGITAL; }
        }

        public override void ResetMin()
        {

        }

        public override void ResetMax()
        {

        }

        protected override void GaugeValue(string DisplayValue)
        {
            SetText(lblValue, DisplayValue);
        }

        protected override void GaugeText(string Text)
        {
            SetText(lblText, Text);
        }

        protected override void ReloadSettings()
        {

        }

        protected override void Reset()
        {
            SetText(lblValue, "");
            SetText(lblText, "");

            _lastM1Value = null;
            _lastM2Value = null;
        }

        /// <summary>
        /// Readings arrive on the meter's thread, so this re-enters itself on the UI thread. A
        /// closed gauge stays bound to its meters; readings that still reach it are dropped.
        /// </summary>
        private void SetText(Label label, string text)
        {
            if (IsDisposed)
                return;

            if (label.InvokeRequired)
                label.Invoke(new Action<Label, string>(SetText), label, text);
            else
                label.Text = text;
        }

        #region Event Handlers

        private void btnOptions_Click(object sender, EventArgs e)
        {
            ShowOptions();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void frmDigitalGauge_FormClosing(object sender, FormClosingEventArgs e)
        {
            Gauge_FormClosing(sender, e);
        }

        #endregion
    }
}
