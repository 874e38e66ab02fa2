/*
 * Plots each numeric reading as a point on a line chart over time. GaugeValue parses the display
 * string, then AddData appends a row with a running index, the current time and the base Value to
 * a DataTable, and the one NumericSeries bound to that table is rebound so the chart redraws.
 * Initialize builds the table and series lazily on the first reading after construction or a
 * reset. Reset, the reset button and ReloadSettings all clear the series and drop the table, so
 * the history restarts with the next reading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;

using Infragistics.UltraChart.Resources.Appearance;
using System.Collections;
using Utils;
using Infragistics.Win.Misc;


namespace Gauges
{
    public partial class frmGraph : GaugeBase
    {
        public frmGraph()
        {
            InitializeComponent();
        }

        public override GaugeTypeEnum Type
        {
            get { return GaugeTypeEnum.GRAPH; }
        }

        public override void ResetMin()
        {
            
        }

        public override void ResetMax()
        {
           
        }

        protected override void GaugeValue(string DisplayValue)
        {
            // Only a reading becomes a point: NO DATA and DIV ZERO do not parse, as in the analog
            // gauge.
            double num;
            if (!double.TryParse(DisplayValue, out num))
                return;
            AddData();
            // Index 0 exists here because AddData has just run Initialize when needed.
            NumericSeries series = this.uc1.Series[0] as NumericSeries;
            series.DataBind();
        }

        protected override void GaugeText(string Text)
        {
            
        }

        protected override void ReloadSettings()
        {
            Reset();
        }

        protected override void Reset()
        {
            uc1.Series.Clear();
            _values = null;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            ShowOptions();
        }

        private void AddData()
        {
            // A null table means the chart must be rebuilt. It starts null and Reset sets it to
            // null, so the next reading builds a fresh table and series.
            if (_values == null) Initialize();

            DataRow r = _values.NewRow();
            // Idx counts from 1: an empty table gives 0 + 1 = 1, and the third row gets 3. It
            // restarts at 1 after a reset.
            r["Idx"] = _values.Rows.Count + 1;
            r["Stamp"] = DateTime.Now;
            r["Value"] = Value.Value;
            _values.Rows.Add(r);
            _values.AcceptChanges();
        }

        private static DataTable NewValueData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Idx", typeof(int));
            dt.Columns.Add("Stamp", typeof(DateTime));
            dt.Columns.Add("Value", typeof(double));
            return dt;
        }

        /// <summary>
        /// Holds every plotted row; the series reads from it directly.
        /// </summary>
        DataTable _values = null;

        private void Initialize()
        {
            _values = NewValueData();

            uc1.Series.Clear();

            NumericSeries ns = new NumericSeries();

            ns.Data.DataSource = _values;
            ns.Data.LabelColumn = "Stamp";
            ns.Data.ValueColumn = "Value";

            ns.DataBind();
            uc1.Series.Add(ns);
            uc1.Data.DataBind();

            uc1.Axis.Y.Labels.ItemFormatString = @"<DATA_VALUE:E>";
            uc1.Axis.X.ScrollScale.Visible = true;

            Hashtable hashtable = new Hashtable();
            // The CUSTOM key ties the <CUSTOM> tokens set below for Y labels and tooltips to
            // MyLabelRenderer.
            hashtable.Add("CUSTOM", new MyLabelRenderer());
            uc1.LabelHash = hashtable;

            uc1.Axis.Y.Labels.ItemFormatString = "<CUSTOM>";
            uc1.Tooltips.FormatString = "<CUSTOM>";

            // The series label is the meter's mode symbol, or the shared symbol when meters are
            // combined.
            if (!Settings.CombineMeters)
            {
                ns.Label = Common.GetModeSymbol(_meter1.Mode.ToString(), "");
            }
            else ns.Label = Settings.Symbol;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }
    }
}
