// Stand-in for the commercial WinForms control suite's chart control (namespaces
// Infragistics.Win.UltraWinChart and Infragistics.UltraChart.*) used by the graph form. It draws
// nothing: UltraChart is a plain control, and the chart objects only keep what the form sets (axes,
// labels, grid lines, colours, tooltips, label renderers). A NumericSeries does bind for real:
// DataBind reads the rows of its data table into Points.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// A chart control holding series and their look; draws nothing.
    /// </summary>
    public class UltraChart : Control, ISupportInitialize
    {
        public UltraChart()
        {
            Data = new ChartData(this);
        }

        public ChartType ChartType { get; set; }
        public AxisAppearance Axis { get; } = new AxisAppearance();
        public ColorAppearance ColorModel { get; } = new ColorAppearance();
        public EffectsAppearance Effects { get; } = new EffectsAppearance();
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
        public string EmptyChartText { get; set; }
        public List<NumericSeries> Series { get; } = new List<NumericSeries>();
        public ChartData Data { get; private set; }

        /// <summary>
        /// Label renderers by tag: a format string "&lt;TAG&gt;" names the renderer to use.
        /// </summary>
        public Hashtable LabelHash { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// The data of a chart: DataBind binds each of its series.
    /// </summary>
    public class ChartData
    {
        private readonly UltraChart _chart;

        internal ChartData(UltraChart chart)
        {
            _chart = chart;
        }

        public void DataBind()
        {
            foreach (var series in _chart.Series)
                series.DataBind();
        }
    }
}

namespace Infragistics.UltraChart.Resources
{
    /// <summary>
    /// Writes a chart label from its context (e.g. "DATA_VALUE", "SERIES_LABEL").
    /// </summary>
    public interface IRenderLabel
    {
        string ToString(Hashtable context);
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    #region Series

    /// <summary>
    /// A series of numbers read from a data table: DataBind fills Points with one point per row,
    /// taking the value from Data.ValueColumn and the label from Data.LabelColumn.
    /// </summary>
    public class NumericSeries
    {
        public string Label { get; set; }
        public NumericSeriesData Data { get; } = new NumericSeriesData();
        public List<NumericDataPoint> Points { get; } = new List<NumericDataPoint>();

        public void DataBind()
        {
            Points.Clear();
            foreach (DataRow row in ((DataTable) Data.DataSource).Rows)
            {
                Points.Add(new NumericDataPoint
                {
                    Value = System.Convert.ToDouble(row[Data.ValueColumn]),
                    Label = System.Convert.ToString(row[Data.LabelColumn])
                });
            }
        }
    }

    public class NumericSeriesData
    {
        public object DataSource { get; set; }
        public string LabelColumn { get; set; }
        public string ValueColumn { get; set; }
    }

    public class NumericDataPoint
    {
        public double Value { get; set; }
        public string Label { get; set; }
    }

    #endregion

    #region Chart look

    public class PaintElement
    {
        public PaintElementType ElementType { get; set; }
        public Color Fill { get; set; }
    }

    public class GradientEffect
    {
    }

    public class EffectsAppearance
    {
        public List<GradientEffect> Effects { get; } = new List<GradientEffect>();
    }

    public class ColorAppearance
    {
        public byte AlphaLevel { get; set; }
        public Color ColorBegin { get; set; }
        public Color ColorEnd { get; set; }
        public ColorModels ModelStyle { get; set; }
    }

    /// <summary>
    /// Tooltip look; FormatString is written like an axis label format.
    /// </summary>
    public class TooltipsAppearance
    {
        public string FormatString { get; set; }
        public Color HighlightFillColor { get; set; }
        public Color HighlightOutlineColor { get; set; }
    }

    #endregion

    #region Axes

    /// <summary>
    /// The chart's axes: X, Y and Z, each with a second one (X2, Y2, Z2).
    /// </summary>
    public class AxisAppearance
    {
        public Color BackColor { get; set; }
        public PaintElement PE { get; set; }
        public AxisItem X { get; } = new AxisItem();
        public AxisItem X2 { get; } = new AxisItem();
        public AxisItem Y { get; } = new AxisItem();
        public AxisItem Y2 { get; } = new AxisItem();
        public AxisItem Z { get; } = new AxisItem();
        public AxisItem Z2 { get; } = new AxisItem();
    }

    public class AxisItem
    {
        public bool Visible { get; set; }
        public int LineThickness { get; set; }
        public double TickmarkInterval { get; set; }
        public AxisTickStyle TickmarkStyle { get; set; }
        public AxisLabelAppearance Labels { get; } = new AxisLabelAppearance();
        public GridLinesAppearance MajorGridLines { get; } = new GridLinesAppearance();
        public GridLinesAppearance MinorGridLines { get; } = new GridLinesAppearance();
        public AxisMargin Margin { get; } = new AxisMargin();
        public ScrollScaleAppearance ScrollScale { get; } = new ScrollScaleAppearance();
    }

    public class LabelAppearance
    {
        public Font Font { get; set; }
        public Color FontColor { get; set; }
        public StringAlignment HorizontalAlign { get; set; }
        public StringAlignment VerticalAlign { get; set; }
        public TextOrientation Orientation { get; set; }
        public LabelLayout Layout { get; } = new LabelLayout();
    }

    /// <summary>
    /// Labels of an axis' items, written with ItemFormatString (e.g. "&lt;DATA_VALUE:00.##&gt;" or a
    /// LabelHash tag).
    /// </summary>
    public class AxisLabelAppearance : LabelAppearance
    {
        public bool Visible { get; set; }
        public string ItemFormatString { get; set; }
        public SeriesLabelAppearance SeriesLabels { get; } = new SeriesLabelAppearance();
    }

    public class SeriesLabelAppearance : LabelAppearance
    {
        public string FormatString { get; set; }
    }

    public class LabelLayout
    {
        public AxisLabelLayoutBehaviors Behavior { get; set; }
    }

    public class GridLinesAppearance
    {
        public byte AlphaLevel { get; set; }
        public Color Color { get; set; }
        public LineDrawStyle DrawStyle { get; set; }
        public bool Visible { get; set; }
    }

    public class AxisMargin
    {
        public AxisMarginItem Far { get; } = new AxisMarginItem();
    }

    public class AxisMarginItem
    {
        public double Value { get; set; }
    }

    public class ScrollScaleAppearance
    {
        public bool Visible { get; set; }
    }

    #endregion
}

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType
    {
        LineChart
    }

    public enum PaintElementType
    {
        None
    }

    public enum AxisLabelLayoutBehaviors
    {
        Auto
    }

    public enum TextOrientation
    {
        Horizontal,
        VerticalLeftFacing
    }

    public enum LineDrawStyle
    {
        Dot
    }

    public enum AxisTickStyle
    {
        Smart
    }

    public enum ColorModels
    {
        CustomLinear
    }
}
