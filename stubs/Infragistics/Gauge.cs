// Stand-in for the commercial WinForms control suite's gauge control (namespaces
// Infragistics.Win.UltraWinGauge and Infragistics.UltraGauge.Resources) used by the analog gauge
// form. It draws nothing: UltraGauge is a plain control, and the gauge objects only keep what the
// form sets, so it can be read back (needle values and precision, axis start, end and tick
// interval, label and annotation format strings, colours, sizes).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>
    /// A control holding gauges and annotations; draws nothing.
    /// </summary>
    public class UltraGauge : Control
    {
        public UltraGauge()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public List<BoxAnnotation> Annotations { get; } = new List<BoxAnnotation>();
        public List<RadialGauge> Gauges { get; } = new List<RadialGauge>();
    }
}

namespace Infragistics.UltraGauge.Resources
{
    public enum Measure
    {
        Percent
    }

    public enum DialShape
    {
        OctagonalBorderless
    }

    public enum RadialLabelOrientation
    {
        None
    }

    public enum Gradient
    {
        LeftToRight
    }

    #region Brushes

    /// <summary>
    /// A fill of a gauge part.
    /// </summary>
    public abstract class BrushElement
    {
    }

    public class SolidFillBrushElement : BrushElement
    {
        public Color Color { get; set; }
    }

    public class BrushElementGroup : BrushElement
    {
        public List<BrushElement> BrushElements { get; } = new List<BrushElement>();
    }

    public class SimpleGradientBrushElement : BrushElement
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Gradient GradientStyle { get; set; }
    }

    public class RadialGradientBrushElement : BrushElement
    {
        public Color CenterColor { get; set; }
        public Color SurroundColor { get; set; }
        public PointF CenterPoint { get; set; }
        public PointF FocusScales { get; set; }
    }

    public class MultiStopLinearGradientBrushElement : BrushElement
    {
        public float Angle { get; set; }
        public List<ColorStop> ColorStops { get; } = new List<ColorStop>();
        public Rectangle RelativeBounds { get; set; }
        public Measure RelativeBoundsMeasure { get; set; }
    }

    public class ColorStop
    {
        public Color Color { get; set; }
        public float Stop { get; set; }
    }

    #endregion

    #region Gauge parts

    /// <summary>
    /// A gauge part filled with brush elements.
    /// </summary>
    public class BrushedElement
    {
        public List<BrushElement> BrushElements { get; } = new List<BrushElement>();
    }

    /// <summary>
    /// The outline of a gauge part.
    /// </summary>
    public class StrokeElement : BrushedElement
    {
        public double Thickness { get; set; }
    }

    /// <summary>
    /// A gauge part with a fill and an outline.
    /// </summary>
    public class OutlinedElement : BrushedElement
    {
        public StrokeElement StrokeElement { get; } = new StrokeElement();
    }

    public class BoxAnnotation : BrushedElement
    {
        public Rectangle Bounds { get; set; }
        public Measure BoundsMeasure { get; set; }
        public AnnotationLabel Label { get; } = new AnnotationLabel();
    }

    /// <summary>
    /// The text of an annotation: FormatString is the text shown.
    /// </summary>
    public class AnnotationLabel : BrushedElement
    {
        public Font Font { get; set; }
        public string FormatString { get; set; }
    }

    public class RadialGauge
    {
        public RadialGaugeDial Dial { get; } = new RadialGaugeDial();
        public RadialGaugeDial OverDial { get; } = new RadialGaugeDial();
        public List<RadialGaugeScale> Scales { get; } = new List<RadialGaugeScale>();
    }

    public class RadialGaugeDial : OutlinedElement
    {
        public Measure BoundsMeasure { get; set; }
        public double CornerExtent { get; set; }
        public double CornerSplineTension { get; set; }
        public double Expansion { get; set; }
        public double InnerExtent { get; set; }
        public DialShape Shape { get; set; }
        public double StartAngle { get; set; }
    }

    /// <summary>
    /// A scale: its axis gives the value range, its markers are the needles.
    /// </summary>
    public class RadialGaugeScale
    {
        public List<NumericAxis> Axes { get; } = new List<NumericAxis>();
        public List<GaugeMarker> Markers { get; } = new List<GaugeMarker>();
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public ScaleLabels Labels { get; } = new ScaleLabels();
        public Tickmarks MajorTickmarks { get; } = new Tickmarks();
        public Tickmarks MinorTickmarks { get; } = new Tickmarks();
    }

    /// <summary>
    /// Value range of a scale and the interval between its tick marks.
    /// </summary>
    public class NumericAxis
    {
        public double StartValue { get; set; }
        public double EndValue { get; set; }
        public double TickmarkInterval { get; set; }

        public void SetStartValue(double value)
        {
            StartValue = value;
        }

        public void SetEndValue(double value)
        {
            EndValue = value;
        }

        public void SetTickmarkInterval(double value)
        {
            TickmarkInterval = value;
        }
    }

    /// <summary>
    /// The value labels of a scale, written with FormatString (e.g. "&lt;DATA_VALUE:0.0&gt;").
    /// </summary>
    public class ScaleLabels : BrushedElement
    {
        public double Extent { get; set; }
        public Font Font { get; set; }
        public string FormatString { get; set; }
        public double Frequency { get; set; }
        public RadialLabelOrientation Orientation { get; set; }
        public double SpanMaximum { get; set; }
    }

    public class Tickmarks : OutlinedElement
    {
        public double Frequency { get; set; }
        public double StartExtent { get; set; }
        public double EndExtent { get; set; }
        public double StartWidth { get; set; }
        public double EndWidth { get; set; }
    }

    /// <summary>
    /// A marker on a scale: the value it points at, its precision and whether it is shown.
    /// </summary>
    public class GaugeMarker : OutlinedElement
    {
        public double Value { get; set; }
        public double Precision { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RadialGaugeNeedle : GaugeMarker
    {
        public bool AllowDrag { get; set; }
        public NeedleAnchor Anchor { get; } = new NeedleAnchor();
        public NeedleShadow Shadow { get; } = new NeedleShadow();
        public double StartExtent { get; set; }
        public double MidExtent { get; set; }
        public double EndExtent { get; set; }
        public double StartWidth { get; set; }
        public double MidWidth { get; set; }
        public double EndWidth { get; set; }
        public Measure WidthMeasure { get; set; }
    }

    public class NeedleAnchor : OutlinedElement
    {
        public double Radius { get; set; }
        public Measure RadiusMeasure { get; set; }
    }

    public class NeedleShadow
    {
        public double Angle { get; set; }
    }

    #endregion
}
