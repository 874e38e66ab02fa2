/*
 * Builds chart label text by joining the formatted DATA_VALUE number with the unit text made from
 * it and SERIES_LABEL.
 */
namespace Gauges
{
    using Infragistics.UltraChart.Resources;
    using System.Collections;
    using Utils;

    public class MyLabelRenderer : IRenderLabel
    {
        public string ToString(Hashtable context)
        {
            // DATA_VALUE must hold a boxed double; any other type makes this cast throw.
            double value = (double) context["DATA_VALUE"];
            string unit = (string) context["SERIES_LABEL"];
            string[] parts = new string[] { Common.FormatValueOnly(value, "{0:0.####}"), Common.FormatUnit(value, unit, "") };
            // The string array is passed as the params object array, so its two items fill {0} and
            // {1}.
            return string.Format("{0}{1}", parts);
        }
    }
}
